/*
 * Maps two kinds of invoice query item, the nested Item types of LnfNotaFiscalSaidaRequestQuery
 * and LnfNotaFiscalEntradaRequestQuery, into AddDocumentoFiscalCommand through the AutoMapper
 * profiles, and checks the resulting fields. One mapper, built once, serves every test. Helpers
 * build tax lines, items and incoming notes with fixed values, so each test sets only the fields
 * it examines. Several tests map both kinds of note to show that the same rule holds for each.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.LnfNotaFiscalSaidaRequestQuery;

namespace Beltaro.ActiveSync.Tests;

public class DomeMappingTests
{
    /// <summary>
    /// AddMaps scans the whole assembly that holds LnfNotaFiscalSaidaInputProfile, so every profile
    /// in that assembly is registered, not only that one.
    /// </summary>
    private static readonly IMapper Mapper =
        new MapperConfiguration(cfg => cfg.AddMaps(typeof(LnfNotaFiscalSaidaInputProfile).Assembly)).CreateMapper();

    /// <summary>
    /// Builds one tax line. The cst number sets both CodSituacaoTributaria, as text, and the single
    /// LcfImpostoCst id, and codigo becomes CodImposto. The rate is always 18 and both ids are 1.
    /// In these tests code "10" ends up in ICMS fields, "50" in PIS and "30" in IRRF.
    /// </summary>
    private static LnfNotaFiscalItemSaidaImposto Imposto(string codigo, short cst, decimal baseImposto, decimal valor) => new()
    {
        IdImposto = 1, CodSituacaoTributaria = cst.ToString(), ValorBaseImposto = baseImposto, Aliquota = 18, ValorImposto = valor,
        LcfImposto = new LcfImposto { IdImposto = 1, CodImposto = codigo, LcfImpostoCsts = [new LcfImpostoCst { IdImpostoCst = cst }] }
    };

    [Fact]
    public void Nota_de_saida_vira_documento_fiscal_com_impostos_por_cst_e_totais()
    {
        // One item with quantity 2 and value 100. It has an ICMS line with CST 20, base 80 and
        // value 14.4, and a line coded "50" with value 1.65.
        var item = new LnfNotaFiscalItemSaida
        {
            IdItemFiscal = 7, ItemSequencia = 1, QtdeItem = 2, ValorItem = 100, ValorItemOriginal = 100,
            TbcUnidadeMedida = new TbcUnidadeMedidaView { SimboloUnidade = "UN", NomeUnidade = "Unidade" },
            LnfNotaFiscalItemSaidaImpostos = [Imposto("10", 20, 80, 14.4m), Imposto("50", 1, 100, 1.65m)]
        };
        // Cgce carries surrounding spaces, LxStatusNfe is 11 and the payment form is "15". The
        // assertions expect "001", Situacao 2 and TipoPagamento 1, so the mapping trims the code
        // and translates the status and the payment form.
        var nota = new Item
        {
            TbcPjsa = new TbcPjsa { Cgce = " 001 " }, TbcNlEmpr = new TbcNlEmpr { Modnf = 55 }, Nfop = 123, LxStatusNfe = 11,
            LnfNotaFiscalPagamentos = [new LnfNotaFiscalPagamento { LxFormaPagamentoNfe = "15", ValorPagamento = 100 }],
            LnfNotaFiscalItemSaidas = [item]
        };

        var doc = Mapper.Map<AddDocumentoFiscalCommand>(nota);

        Assert.Equal(("001", 55, 123, 2, 1), (doc.CodigoEmpresa, doc.Modelo, doc.NumeroDocumento, doc.Situacao, doc.TipoPagamento));
        // ValorUnidade 50 is the item value of 100 divided by quantity 2, while ValorTotal keeps
        // the full 100.
        Assert.Equal((50d, 100d), (doc.Itens.Single().ValorUnidade, doc.Itens.Single().ValorTotal));
        var icms = Assert.Single(doc.Itens).Imposto.Icms;
        // With CST 20, the base of 80 appears both as the taxed base and as the reduced base, and
        // nothing goes to the other base.
        Assert.Equal((80d, 80d, 0d), (icms.ValorBaseTributadoICMS, icms.ValorBaseICMSReduzido, icms.ValorBaseOutrosICMS));
        // The document totals repeat the item's reduced base of 80 and take the PIS value 1.65
        // from the line coded "50".
        Assert.Equal((80d, 1.65d), (doc.Totais.Icms.ValorBaseICMSReduzido, doc.Totais.Pis.ValorPIS));
    }

    [Fact]
    public void Item_da_nota_de_entrada_leva_o_total_da_linha()
    {
        var nota = new LnfNotaFiscalEntradaRequestQuery.Item
        {
            LnfNotaFiscalItemEntradas = [new LnfNotaFiscalItemEntrada { ItemSequencia = 1, QtdeItem = 2, ValorItemOriginal = 400, LnfNotaFiscalItemEntradaImpostos = [] }]
        };

        var item = Assert.Single(Mapper.Map<AddDocumentoFiscalCommand>(nota).Itens);

        // ValorItemOriginal 400 divided by quantity 2 gives ValorUnidade 200, and ValorTotal keeps
        // the line total of 400 rather than the unit price.
        Assert.Equal((2d, 200d, 400d), (item.Quantidade, item.ValorUnidade, item.ValorTotal));
    }

    /// <summary>
    /// Builds an item with quantity 1 and value 100, whose sequence number also serves as
    /// IdItemFiscal. The given tax lines are copied into a new list.
    /// </summary>
    private static LnfNotaFiscalItemSaida ItemSaida(short seq, params LnfNotaFiscalItemSaidaImposto[] impostos) => new()
    {
        IdItemFiscal = seq, ItemSequencia = seq, QtdeItem = 1, ValorItem = 100, ValorItemOriginal = 100,
        TbcUnidadeMedida = new TbcUnidadeMedidaView(), LnfNotaFiscalItemSaidaImpostos = [.. impostos]
    };

    [Fact]
    public void Totais_das_notas_levam_a_aliquota_do_icms_e_nao_a_soma_dos_itens()
    {
        // Two outgoing items, each with an ICMS line of base 100 and value 18 at rate 18.
        var saida = new Item { LnfNotaFiscalItemSaidas = [ItemSaida(1, Imposto("10", 0, 100, 18)), ItemSaida(2, Imposto("10", 0, 100, 18))] };
        // Reuses the LcfImpostoCst definition from the Imposto helper, so the incoming lines carry
        // the same ICMS tax as the outgoing ones.
        LnfNotaFiscalItemEntrada ItemEntrada(short seq) => new()
        {
            ItemSequencia = seq, QtdeItem = 1, ValorItemOriginal = 100,
            LnfNotaFiscalItemEntradaImpostos = [new LnfNotaFiscalItemEntradaImposto { IdImposto = 1, ValorBaseImposto = 100, Aliquota = 18, ValorImposto = 18, LcfImposto = Imposto("10", 0, 100, 18).LcfImposto }]
        };
        var entrada = new LnfNotaFiscalEntradaRequestQuery.Item { LnfNotaFiscalItemEntradas = [ItemEntrada(1), ItemEntrada(2)] };

        var icms = Mapper.Map<AddDocumentoFiscalCommand>(saida).Totais.Icms;
        var icmsEntrada = Mapper.Map<AddDocumentoFiscalCommand>(entrada).Totais.Icms;

        // Totals add the bases (100 + 100 = 200) and the values (18 + 18 = 36), but keep the rate
        // at 18 instead of adding it up to 36.
        Assert.Equal((18d, 200d, 36d), (icms.AliquotaICMS, icms.ValorBaseICMS, icms.ValorICMS));
        // Incoming totals report the base as BaseCalculoICMS instead of ValorBaseICMS, with the
        // same figures of 18, 200 and 36.
        Assert.Equal((18d, 200d, 36d), (icmsEntrada.AliquotaICMS, icmsEntrada.BaseCalculoICMS, icmsEntrada.ValorICMS));
    }

    [Fact]
    public void Imposto_com_lista_de_regras_vazia_nao_derruba_as_notas_de_saida_e_de_entrada()
    {
        var imposto = Imposto("10", 0, 100, 18);
        // The rule list is empty, not null. The only requirement is that mapping finishes and
        // yields one item for each kind of note.
        imposto.LcfImposto.LcfImpostoRegras = [];
        var saida = new Item { LnfNotaFiscalItemSaidas = [ItemSaida(1, imposto)] };
        var entrada = new LnfNotaFiscalEntradaRequestQuery.Item
        {
            LnfNotaFiscalItemEntradas = [new LnfNotaFiscalItemEntrada { ItemSequencia = 1, QtdeItem = 1, ValorItemOriginal = 100,
                LnfNotaFiscalItemEntradaImpostos = [new LnfNotaFiscalItemEntradaImposto { IdImposto = 1, LcfImposto = imposto.LcfImposto }] }]
        };

        Assert.Single(Mapper.Map<AddDocumentoFiscalCommand>(saida).Itens);
        Assert.Single(Mapper.Map<AddDocumentoFiscalCommand>(entrada).Itens);
    }

    [Fact]
    public void Redespacho_da_nota_de_saida_vai_como_parceiro_de_redespacho()
    {
        var nota = new Item
        {
            LnfNotaFiscalItemSaidas = [ItemSaida(1)],
            TbcRedespacho = new TbcTransportadora { TbcPfj = new TbcPfj { CodigoPfj = "TRANSP01", TbcPfjEnderecos = [] } }
        };

        // The carrier's person has an empty address list rather than a null one.
        var complemento = Assert.Single(Mapper.Map<AddDocumentoFiscalCommand>(nota).ComplementosConhecimentoTransporte);

        // TbcRedespacho's person code becomes the redespacho partner's Codigo. The
        // null-conditional makes a missing partner fail the assertion instead of throwing.
        Assert.Equal("TRANSP01", complemento.ParceiroRedespeacho?.Codigo);
    }

    [Fact]
    public void Valor_contabil_do_item_tira_o_desconto_uma_vez()
    {
        var saida = new Item { LnfNotaFiscalItemSaidas = [ItemSaida(1)] };
        saida.LnfNotaFiscalItemSaidas[0].ValorDescontoItem = 10;
        var entrada = new LnfNotaFiscalEntradaRequestQuery.Item
        {
            LnfNotaFiscalItemEntradas = [new LnfNotaFiscalItemEntrada { ItemSequencia = 1, QtdeItem = 1, ValorItem = 100, ValorItemOriginal = 100, ValorDescontoItem = 10,
                ValorFrete = 0, ValorDespesa = 0, ValorSeguro = 0, ValorAcrescimoItem = 0, ValorImpostoAgregado = 0, LnfNotaFiscalItemEntradaImpostos = [] }]
        };

        // Value 100 minus discount 10 gives 90. Subtracting the discount twice would give 80. On
        // the incoming item, freight, expense, insurance, surcharge and added tax are set to zero,
        // so only the discount can change the result.
        Assert.Equal(90d, Assert.Single(Mapper.Map<AddDocumentoFiscalCommand>(saida).Itens).ValorContabil);
        Assert.Equal(90d, Assert.Single(Mapper.Map<AddDocumentoFiscalCommand>(entrada).Itens).ValorContabil);
    }

    [Fact]
    public void Transportadora_sem_pessoa_na_nota_de_entrada_vai_sem_dados_do_parceiro()
    {
        var nota = new LnfNotaFiscalEntradaRequestQuery.Item
        {
            TbcTransportadora = new TbcTransportadora(),
            LnfNotaFiscalItemEntradas = [new LnfNotaFiscalItemEntrada { ItemSequencia = 1, QtdeItem = 1, ValorItemOriginal = 100, LnfNotaFiscalItemEntradaImpostos = [] }]
        };

        // A carrier with no person leaves Complemento null. The Transporte.Transportadora chain
        // must still exist for this line to run.
        Assert.Null(Mapper.Map<AddDocumentoFiscalCommand>(nota).Transporte.Transportadora.Complemento);
    }

    /// <summary>
    /// Builds an incoming note with one item of quantity 1 and value 100 that carries the given tax
    /// lines. With no arguments the item has none.
    /// </summary>
    private static LnfNotaFiscalEntradaRequestQuery.Item Entrada(params LnfNotaFiscalItemEntradaImposto[] impostos) => new()
    {
        LnfNotaFiscalItemEntradas = [new LnfNotaFiscalItemEntrada { ItemSequencia = 1, QtdeItem = 1, ValorItem = 100, ValorItemOriginal = 100, LnfNotaFiscalItemEntradaImpostos = [.. impostos] }]
    };

    [Fact]
    public void Outras_despesas_dos_totais_somam_as_despesas_e_nao_o_desconto()
    {
        var saida = new Item { LnfNotaFiscalItemSaidas = [ItemSaida(1)] };
        saida.LnfNotaFiscalItemSaidas[0].ValorDescontoItem = 10;
        saida.LnfNotaFiscalItemSaidas[0].ValorDespesa = 4;
        var entrada = Entrada();
        entrada.LnfNotaFiscalItemEntradas[0].ValorDescontoItem = 10;
        entrada.LnfNotaFiscalItemEntradas[0].ValorDespesa = 4;

        // Discount 10 and expense 4 must give ValorOutrasDespesas 4. Adding the discount in would
        // give 14.
        Assert.Equal(4d, Mapper.Map<AddDocumentoFiscalCommand>(saida).Totais.DescontoDespesaOutros.ValorOutrasDespesas);
        Assert.Equal(4d, Mapper.Map<AddDocumentoFiscalCommand>(entrada).Totais.DescontoDespesaOutros.ValorOutrasDespesas);
    }

    [Fact]
    public void Irrf_dos_totais_da_nota_de_saida_soma_o_irrf_e_nao_o_iss()
    {
        // The line coded "40" carries 5 and the line coded "30" carries 1.5.
        var saida = new Item { LnfNotaFiscalItemSaidas = [ItemSaida(1, Imposto("40", 0, 100, 5), Imposto("30", 0, 100, 1.5m))] };

        // ValorIRRF must equal only the 1.5 from the "30" line, with nothing added from the line
        // worth 5.
        Assert.Equal(1.5d, Mapper.Map<AddDocumentoFiscalCommand>(saida).Totais.Irrf.ValorIRRF);
    }

    [Fact]
    public void Base_isenta_do_icms_vem_da_linha_de_icms_com_cst_isento()
    {
        // CST 40 with base 100 and value 0 sends the whole base of 100 to ValorBaseIsentoICMS in
        // both kinds of note.
        var saida = new Item { LnfNotaFiscalItemSaidas = [ItemSaida(1, Imposto("10", 40, 100, 0))] };
        var entrada = Entrada(new LnfNotaFiscalItemEntradaImposto { IdImposto = 1, ValorBaseImposto = 100, LcfImposto = Imposto("10", 40, 100, 0).LcfImposto });

        Assert.Equal(100d, Mapper.Map<AddDocumentoFiscalCommand>(saida).Totais.Icms.ValorBaseIsentoICMS);
        Assert.Equal(100d, Mapper.Map<AddDocumentoFiscalCommand>(entrada).Totais.Icms.ValorBaseIsentoICMS);
    }

    [Fact]
    public void Icms_diferido_da_nota_de_saida_guarda_os_centavos()
    {
        // A plain ICMS line (CST 0, value 18), followed by two CST 51 lines: one coded "10" with
        // 12.5 and one coded "11" with 7.6.
        var saida = new Item { LnfNotaFiscalItemSaidas = [ItemSaida(1, Imposto("10", 0, 100, 18), Imposto("10", 51, 100, 12.5m), Imposto("11", 51, 100, 7.6m))] };

        var diferido = Assert.Single(Mapper.Map<AddDocumentoFiscalCommand>(saida).Itens).Imposto.Icms.Diferido;

        // ValorOperacaoICMS comes from the "10" line and ValorDiferidoICMS from the "11" line,
        // both with their fractional part intact.
        Assert.Equal((7.6d, 12.5d), (diferido.ValorDiferidoICMS, diferido.ValorOperacaoICMS));
    }

    [Fact]
    public void Totais_das_notas_nao_repetem_o_valor_das_mercadorias_como_servicos()
    {
        var saida = new Item { LnfNotaFiscalItemSaidas = [ItemSaida(1)] };
        var totais = Mapper.Map<AddDocumentoFiscalCommand>(saida).Totais;
        var totaisEntrada = Mapper.Map<AddDocumentoFiscalCommand>(Entrada()).Totais;

        // A single goods item worth 100 fills ValorMercadorias with 100 and leaves ValorServicos
        // at 0 for both kinds of note.
        Assert.Equal((100d, 0d), (totais.ValorMercadorias, totais.ValorServicos));
        Assert.Equal((100d, 0d), (totaisEntrada.ValorMercadorias, totaisEntrada.ValorServicos));
    }
}
