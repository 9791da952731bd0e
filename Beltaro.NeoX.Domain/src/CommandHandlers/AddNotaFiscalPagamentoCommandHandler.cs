/*
 * Turns the payment group of a parsed NF-e document into LnfNotaFiscalPagamento entities linked to
 * an entrada or saída note. Only the first pag entry is read: each of its detPag items becomes one
 * entity, with form, value and card data. A change value, if present, goes on the first entity.
 * Nothing is saved; the list is returned, or null when there is no payment detail.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.Integracao.Security.Contracts;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public class AddNotaFiscalPagamentoCommandHandler : ICommandHandler<AddNotaFiscalPagamentoCommand, List<LnfNotaFiscalPagamento>>
    {
        private readonly IBusinessHelper _BusinessHelper;

        public AddNotaFiscalPagamentoCommandHandler(IBusinessHelper businessHelper)
        {
            _BusinessHelper = businessHelper;
        }

        public async Task<List<LnfNotaFiscalPagamento>> Handle(AddNotaFiscalPagamentoCommand request, CancellationToken cancellationToken = default)
        {
            List<LnfNotaFiscalPagamento> notaFiscalPagamentos = null;

            // When pag is null or its first detPag array is empty, the list stays null. Callers
            // must handle a null result, not an empty list.
            if (request.NotaFiscal.NFe.infNFe.pag != null && request.NotaFiscal.NFe.infNFe.pag[0].detPag.Length > 0)
            {
                notaFiscalPagamentos = new List<LnfNotaFiscalPagamento>();

                foreach (var detPag in request.NotaFiscal.NFe.infNFe.pag[0].detPag)
                {
                    var notafiscalPagamentoEntidade = new LnfNotaFiscalPagamento
                    {
                        IdNotaFiscalEntrada = request.IdNotaFiscalEntrada,
                        IdNotaFiscalSaida = request.IdNotaFiscalSaida,
                        IdBeltaro = _BusinessHelper.GetIdBeltaro("connBeltaroOperacional"),
                        LxFormaPagamentoNfe = detPag.tPag.ToString(),
                        ValorPagamento = decimal.Parse("0" + detPag.vPag),
                    };

                    if (!string.IsNullOrEmpty(detPag.xPag))
                    {
                        notafiscalPagamentoEntidade.LxFormaPagamentoNfe = detPag.xPag;
                    }

                    var cardInfo = detPag.card;
                    if (cardInfo != null)
                    {
                        // tpIntegra must be numeric text, or short.Parse throws. Empty CNPJ and
                        // cAut values are stored as null.
                        notafiscalPagamentoEntidade.LxTipoIntegracaoPagamentoCartao = short.Parse(cardInfo.tpIntegra);
                        notafiscalPagamentoEntidade.CnpjCredenciadoraCartao = !string.IsNullOrEmpty(cardInfo.CNPJ) ? cardInfo.CNPJ : null;
                        notafiscalPagamentoEntidade.NumeroAutorizacaoCartao = !string.IsNullOrEmpty(cardInfo.cAut) ? cardInfo.cAut : null;
                        // The brand code falls back to "98" both when tBand prints empty and when
                        // there is no card at all.
                        notafiscalPagamentoEntidade.LxBandeiraOperadoraCartao = !string.IsNullOrEmpty(cardInfo.tBand.ToString()) ? cardInfo.tBand.ToString() : "98";
                    }
                    else
                    {
                        notafiscalPagamentoEntidade.LxBandeiraOperadoraCartao = "98";
                    }

                    // Only entities with a payment form are returned.
                    if (notafiscalPagamentoEntidade.LxFormaPagamentoNfe != null)
                    {
                        notaFiscalPagamentos.Add(notafiscalPagamentoEntidade);
                    }
                }

                // The change (vTroco) is stored once, on the first kept payment, and only when at
                // least one payment was kept.
                if (!string.IsNullOrEmpty(request.NotaFiscal.NFe.infNFe.pag[0].vTroco) && notaFiscalPagamentos != null && notaFiscalPagamentos.Count > 0)
                {
                    notaFiscalPagamentos[0].ValorTroco = decimal.Parse(request.NotaFiscal.NFe.infNFe.pag[0].vTroco);
                }
            }

            return notaFiscalPagamentos;
        }
    }
}
