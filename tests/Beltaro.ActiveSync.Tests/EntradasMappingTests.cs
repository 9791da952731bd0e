/*
 * Maps one inbound invoice view, with its issuer, one item and one tax, through
 * EntradasCommandProfile alone. It then checks that the header, supplier, item and tax values land
 * on the ERP entry command.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP;

namespace Beltaro.ActiveSync.Tests;

public class EntradasMappingTests
{
    /// <summary>
    /// Holds only EntradasCommandProfile, so the nested supplier, item and tax views must be mapped
    /// by that profile itself.
    /// </summary>
    private static readonly IMapper Mapper =
        new MapperConfiguration(cfg => cfg.AddProfile<EntradasCommandProfile>()).CreateMapper();

    [Fact]
    public void Nota_de_entrada_vira_entrada_do_erp_com_fornecedor_itens_e_impostos()
    {
        var nota = new LnfNotaFiscalEntradaView
        {
            NumeroSerieNotaFiscal = "123", IdOperacaoFinalidade = 7, ValorTotalNf = 100, ProtocoloAutorizacao = "135",
            TbcPfjEmissor = new TbcPfjView { CodigoPfj = "FORN01", NomeFantasiaApelido = "Fornecedor", CnpjCpf = "11222333000144" },
            LnfNotaFiscalItemEntradas =
            [
                new LnfNotaFiscalItemEntradaView
                {
                    // The unit symbol 'UN ' has a trailing space that the assertions expect
                    // removed ('UN'). Quantity 4 with values 90 and 10 are the inputs behind the
                    // asserted unit price 25.
                    ItemSequencia = 1, CodItemFiscal = "P1", QtdeItem = 4, ValorMercadoria = 90, ValorDescontoItem = 10,
                    TbcUnidadeMedida = new TbcUnidadeMedidaView { SimboloUnidade = "UN " },
                    LnfNotaFiscalItemEntradaImpostos =
                    [
                        new LnfNotaFiscalItemEntradaImpostosView
                        {
                            ValorBaseImposto = 100, Aliquota = 18, ValorImposto = 18, CodSituacaoTributaria = "00",
                            LcfImposto = new LcfImpostoView { DescImposto = "ICMS" }
                        }
                    ]
                }
            ]
        };

        var entrada = Mapper.Map<EntradasCommand>(nota);

        Assert.Equal((7, 100m, "135"), (entrada.IdOperacaoFinalidade, entrada.ValorTotal, entrada.ProtocoloAutorizacaoNfe));
        Assert.Equal(("FORN01", "Fornecedor", "11222333000144"),
            (entrada.FornecedorCommand.CodFornecedor, entrada.FornecedorCommand.FornecedorNome, entrada.FornecedorCommand.CgcCpf));
        var item = Assert.Single(entrada.EntradasItemCommands);
        // The tax's situation code '00' is expected to surface on the item as TributIcms.
        Assert.Equal(("P1", 25m, "UN", "00"), (item.CodigoItem, item.PrecoUnitario, item.Unidade, item.TributIcms));
        var imposto = Assert.Single(item.EntradasImpostoCommands);
        Assert.Equal(("ICMS", 100m, 18m, 18m), (imposto.NomeImposto, imposto.BaseImposto, imposto.TaxaImposto, imposto.ValorImposto));
    }
}
