/*
 * Builds an NF-e whose one pag group has a change amount and two detPag entries: one with a card
 * block, and one with its own xPag text and no card. The payment handler runs for output invoice
 * 9. One payment is expected per detPag, in the same order, with the string amounts parsed to
 * decimals. The card fields become the integration type and brand values.
 */
using Beltaro.Integracao.Security.Helpers;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Domain.CommandHandlers;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

public class NotaFiscalPagamentoTests
{
    [Fact]
    public async Task Cada_detPag_vira_um_pagamento_e_o_troco_fica_no_primeiro()
    {
        using var provider = DominioInMemory.Build(nameof(NotaFiscalPagamentoTests));
        // Besides the command, the handler's only input is a BusinessHelper over the provider's
        // configuration and a fresh HttpContextAccessor. The command itself carries no IdBeltaro,
        // yet 7 is expected on the payment.
        var handler = new AddNotaFiscalPagamentoCommandHandler(new BusinessHelper(provider.GetRequiredService<IConfiguration>(), new HttpContextAccessor()));
        var nota = new TEnviNFe { NFe = new TNFe { infNFe = new TNFeInfNFe { pag =
        [
            new TNFeInfNFePag
            {
                // The change amount is given once for the whole group. The first payment is
                // expected to carry 3.50, and tpIntegra "2" is expected back as the short 2.
                vTroco = "3.50",
                detPag =
                [
                    new TNFeInfNFePagDetPag { tPag = "03", vPag = "80.00", card = new TNFeInfNFePagDetPagCard { tpIntegra = "2", tBand = "01", CNPJ = "11222333000144", cAut = "A1" } },
                    new TNFeInfNFePagDetPag { tPag = "99", xPag = "PIX LOJA", vPag = "20.00" }
                ]
            }
        ] } } };

        var pagamentos = await handler.Handle(new AddNotaFiscalPagamentoCommand { IdNotaFiscalSaida = 9, NotaFiscal = nota });

        // For the entry without a card, the payment form is expected to be the xPag text and the
        // brand "98".
        Assert.Collection(pagamentos,
            cartao => Assert.Equal((7, "03", 80.00m, (short?)2, "01", 3.50m), (cartao.IdBeltaro, cartao.LxFormaPagamentoNfe, cartao.ValorPagamento, cartao.LxTipoIntegracaoPagamentoCartao, cartao.LxBandeiraOperadoraCartao, cartao.ValorTroco)),
            outro => Assert.Equal(("PIX LOJA", "98"), (outro.LxFormaPagamentoNfe, outro.LxBandeiraOperadoraCartao)));
    }
}
