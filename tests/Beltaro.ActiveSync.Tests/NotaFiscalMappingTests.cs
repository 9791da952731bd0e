/*
 * Checks the AutoMapper profiles in the assembly of LojaVendaCommandInputProfiler by mapping
 * hand-built NeoX invoice views into store invoice commands and comparing the results. Nota builds
 * one outbound invoice with two items worth 100 and 50, and can optionally mark it cancelled.
 * Imposto supplies the taxes on the first item. The tests expect the totals, each item's share of
 * discount and freight, the tax names and the zeros after cancellation to follow from those
 * numbers.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;

namespace Beltaro.ActiveSync.Tests;

public class NotaFiscalMappingTests
{
    /// <summary>
    /// Built once for the class from every profile in that assembly, so each test maps through the
    /// same configuration.
    /// </summary>
    private static readonly IMapper Mapper =
        new MapperConfiguration(cfg => cfg.AddMaps(typeof(LojaVendaCommandInputProfiler).Assembly)).CreateMapper();

    /// <summary>
    /// Base 100 and rate 18 are fixed and only the name and amount vary, so the first ICMS entry is
    /// expected as (100, 18, 18).
    /// </summary>
    private static LnfNotaFiscalItemSaidaImpostosView Imposto(string desc, decimal valor) => new()
    {
        ValorBaseCalc = 100, ValorPercentualImposto = 18, ValorImposto = valor, LcfImposto = new LcfImpostoView { DescImposto = desc }
    };

    /// <summary>
    /// The destination code has 15 characters and is expected back as its first 14. A non-null
    /// protocoloCancelamento is what turns the invoice into a cancelled one.
    /// </summary>
    private static LnfNotaFiscalSaidaView Nota(string protocoloCancelamento = null) => new()
    {
        NfNumero = 123,
        NfSerie = "1",
        ValorTotalNf = 150,
        ValorDescontoNf = 10,
        ValorFrete = 15,
        LxTipoNotaFiscal = new LxTipoNotaFiscal { Codigo = TipoNotaFiscal.NotaFiscalEntrada },
        ProtocoloCancelamento = protocoloCancelamento,
        TbcPfjEmissor = new TbcPfjView { CodigoPfj = "LOJA01" },
        TbcPfjDestinatario = new TbcPfjView { CodigoPfj = "CLIENTE0000001X", CnpjCpf = "12345678901" },
        LnfNotaFiscalItemSaidas =
        [
            new LnfNotaFiscalItemSaidaView
            {
                ItemSequencia = 1, CodItemFiscal = "P1", QtdeItem = 2, ValorItem = 100, ValorUnitario = 50,
                LnfNotaFiscalItemSaidaImpostos = [Imposto("ICMS", 18), Imposto("ICMS-DIFAL", 2)]
            },
            new LnfNotaFiscalItemSaidaView { ItemSequencia = 2, CodItemFiscal = "P2", QtdeItem = 1, ValorItem = 50, ValorUnitario = 50 }
        ]
    };

    [Fact]
    public void Nota_de_saida_vira_nota_da_loja_com_itens_e_impostos()
    {
        var nota = Mapper.Map<AddLojaNotaFiscalCommandBase>(Nota());

        // Recebimento is expected true for the NotaFiscalEntrada type, and CodigoTerceiro loses
        // its trailing X.
        Assert.Equal(("LOJA01", "CLIENTE0000001", true), (nota.CodigoFilial, nota.CodigoTerceiro, nota.Recebimento));
        // QtdeTotal 3 is 2 + 1 and ValorTotalItens 150 is 100 + 50. Discount 10 and freight 15 are
        // then split 2/3 and 1/3, giving 6.67/3.33 and 10/5.
        Assert.Equal([150, 150, 10, 15, 3], new[] { nota.ValorTotal, nota.ValorTotalItens, nota.Desconto, nota.Frete, nota.QtdeTotal });
        // The 100 of the first item is two thirds of the 150 of items.
        Assert.Equal<(decimal?, decimal?, decimal?)>([(66.66667m, 6.67m, 10m), (33.33333m, 3.33m, 5m)],
            nota.LojaNotaFiscalItens.Select(i => (i.PorcentagemItemRateio, i.ValorDescontos, i.ValorRateioFrete)));
        Assert.Equal(["P1", "P2"], nota.LojaNotaFiscalItens.Select(i => i.CodigoItem));
        var impostos = nota.LojaNotaFiscalItens.First().LojaNotaFiscalImpostos;
        // ICMS-DIFAL is expected under the name DICMS, and the taxes keep the order of the source
        // list.
        Assert.Equal(["ICMS", "DICMS"], impostos.Select(i => i.NomeImpostoSefaz));
        Assert.Equal((100, 18, 18), (impostos.First().BaseImposto, impostos.First().TaxaImposto, impostos.First().ValorImposto));
    }

    [Fact]
    public void Nota_cancelada_zera_quantidades_e_impostos_dos_itens()
    {
        // With a protocol set, the items stay but their quantity, unit price and tax values go to
        // zero. QtdeCancelada 3 and ValorCancelado 150 then carry what was cancelled.
        var nota = Mapper.Map<AddLojaNotaFiscalCommandBase>(Nota(protocoloCancelamento: "135240000000001"));

        Assert.All(nota.LojaNotaFiscalItens, i => Assert.Equal((0, 0), (i.QtdeItem, i.PrecoUnitario)));
        Assert.All(nota.LojaNotaFiscalItens.First().LojaNotaFiscalImpostos, i => Assert.Equal(0, i.ValorImposto));
        Assert.Equal([0, 3, 150], new[] { nota.QtdeTotal, nota.QtdeCancelada, nota.ValorCancelado });
    }

    [Fact]
    public void Nota_de_entrada_com_codigo_do_destinatario_curto_mapeia_o_terceiro()
    {
        // A six-character code is expected unchanged, unlike the 15-character one in the outbound
        // invoice.
        var nota = Mapper.Map<AddLojaNotaFiscalCommand>(new LnfNotaFiscalEntradaView
        {
            NfNumero = 77, NfSerie = "1",
            LxTipoNotaFiscal = new LxTipoNotaFiscal { Codigo = TipoNotaFiscal.NotaFiscalEntrada },
            LxFinalidadeEmissaoNf = new LxFinalidadeEmissaoNf { Codigo = FinalidadeEmissaoNf.Normal },
            LxStatusNfe = new LxStatusNfe { Codigo = StatusNfe.Autorizado },
            LxModalidadeFrete = new LxModalidadeFrete { Codigo = ModalidadeFrete.SemCobranca },
            LxIndicadorPresenca = new LxIndicadorPresenca { Codigo = IndicadorPresenca.NaoPresencial },
            TbcPfjEmissor = new TbcPfjView { CodigoPfj = "LOJA01" },
            TbcPfjDestinatario = new TbcPfjView { CodigoPfj = "FORN01" },
            LnfNotaFiscalItemEntradas = []
        });

        Assert.Equal(("LOJA01", "FORN01"), (nota.CodigoFilial, nota.CodigoTerceiro));
    }
}
