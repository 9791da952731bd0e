/*
 * Checks that a NeoX sale view (LjvAtendimentoView) becomes the ERP InputData with the expected
 * products, installments and fiscal documents, through two paths: the AutoMapper profiles and
 * MapeamentoAtendimento.MapearAtendimento. Atendimento builds one fixed sale of two goods items (2
 * units for 100 and 1 unit for 30), one cash payment of 130 and one authorised model "65"
 * document. Each test takes its own copy of that sale, changes one aspect (cancellation, note
 * status, model, taxes, payments), maps it and compares tuples of the resulting fields. The mapper
 * is static and is built once for the whole class.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.LojaVenda.AddLojaVendaCommandInput;

namespace Beltaro.ActiveSync.Tests;

public class LojaVendaMappingTests
{
    /// <summary>
    /// The configuration scans the assembly that holds LojaVendaCommandInputProfiler and loads
    /// every profile in it, so a profile added there also takes part in these mappings.
    /// </summary>
    private static readonly IMapper Mapper =
        new MapperConfiguration(cfg => cfg.AddMaps(typeof(LojaVendaCommandInputProfiler).Assembly)).CreateMapper();

    /// <summary>
    /// The gross unit price is valor / qtde, so Item(1, 2, 100) gets 50; a qtde of zero would
    /// divide by zero. The single ICMS tax is 18% on base valor, so its value is valor * 0.18,
    /// which is 18 for 100. The SKU code and barcode come from seq, so seq 1 gives "SKU1" and
    /// "7891".
    /// </summary>
    private static LjvAtendimentoItemView Item(short seq, decimal qtde, decimal valor, TipoItem tipo = TipoItem.MERCADORIA) => new()
    {
        SeqItem = seq,
        QtdeItem = qtde,
        ValorItem = valor,
        PrecoBrutoItem = valor / qtde,
        LxTipoItem = new LxTipoItem { Codigo = tipo },
        PrdSkuProduto = new PrdSkuProdutoView { CodSku = "SKU" + seq, PrdSkuCodigoBarras = [new PrdSkuCodigoBarraView { CodigoBarra = "789" + seq }] },
        LjvAtendimentoImpostos = [new LjvAtendimentoImpostoView { TaxaImposto = 18, ValorImposto = valor * 0.18m, BaseImposto = valor, LcfImposto = new LcfImpostoView { DescImposto = "ICMS" }, LcfImpostoCst = new LcfImpostoCstView() }],
        LjvAtendimentoItemVendedores = [],
    };

    /// <summary>
    /// Every call returns a new graph, so a test can change it freely. The totals agree with the
    /// items: 3 units (2 + 1) and 130 (100 + 30), which also equals the single payment.
    /// </summary>
    private static LjvAtendimentoView Atendimento() => new()
    {
        IdAtendimento = 10,
        DataAtendimento = new DateTime(2024, 5, 2),
        LxTipoAtendimento = new AzureFunctions.Models.Models.NeoX.LxTipoAtendimento { Codigo = TipoAtendimento.Venda },
        LxTipoFiscal = new LxTipoFiscal { Codigo = TipoFiscal.NFCe },
        QtdeMercadoriaServico = 3, ValorMercadoriaServico = 130, ValorTotal = 130,
        TbcFilial = new TbcFilialView { CodigoFilial = "LOJA01" },
        LjvCaixaCtrl = new LjvCaixaCtrlView { LjvVendedorGerentePeriodo = new LjvVendedorView(), LjvTerminal = new LjvTerminalView() },
        PrdTabelaPreco = new PrdTabelaPrecoView(),
        LjvOperacaoVenda = new LjvOperacaoVendaView(),
        LjvAtendimentoItems = [Item(1, 2, 100), Item(2, 1, 30)],
        LjvAtendimentoPgtos =
        [
            new LjvAtendimentoPgtoView
            {
                Parcela = 1, Valor = 130, Vencimento = new DateTime(2024, 5, 2),
                LjvTipoPgto = new LjvTipoPgtoView { SiglaTipoPgto = "D", DescTipoPgto = "DINHEIRO" },
                TcsMoedaIndicador = new TcsMoedaIndicadorView { SiglaMoedaIndicador = "R$" }, LjvAdmCartao = new LjvAdmCartaoView(),
            }
        ],
        LjvAtendimentoDocFiscais =
        [
            new LjvAtendimentoDocFiscalView
            {
                ModeloDocumento = "65", ChaveAcesso = "NFCE1", NumeroDocumento = 55, SerieDocumento = "1",
                LxStatusNf = new LxStatusNf { Codigo = StatusNf.Autorizado },
                LxModalidadeFrete = new LxFretePagoAPagar { Codigo = AzureFunctions.Models.Models.ERP.Enum.FretePagoAPagar.SEM_FRETE },
            }
        ],
        LjvAtendimentoVendedores = [new LjvAtendimentoVendedorView { LjvVendedor = new LjvVendedorView() }],
    };

    [Fact]
    public void Atendimento_vira_venda_do_erp_com_itens_parcelas_e_impostos_da_nfce()
    {
        var venda = Mapper.Map<InputData>(Atendimento());

        // PrecoLiquido is 100 / 2 = 50 for the first item and 30 / 1 = 30 for the second, and
        // AliquotaICMS comes from the 18 tax rate.
        Assert.Equal([(1, 2, 50m, 18m), (2, 1, 30m, 18m)], venda.LojaVendaProduto.Select(p => (p.Item, p.Qtde, p.PrecoLiquido, p.AliquotaICMS)));
        Assert.Equal("7891", venda.LojaVendaProduto.First().CodigoBarra);
        var parcela = Assert.Single(venda.VendaParcelas);
        // Moeda comes from SiglaMoedaIndicador "R$", and both Valor and ValorMoeda carry the 130
        // payment.
        Assert.Equal<(int, string, decimal?, decimal?)>((1, "R$", 130m, 130m), (parcela.Parcela, parcela.Moeda, parcela.Valor, parcela.ValorMoeda));
        Assert.False(venda.LojaVendaProduto.First().ItemExcluido);
        var nfce = Assert.Single(venda.DocFiscalNfeNfce);
        var imposto = Assert.Single(nfce.LojaNotaFiscalItens.First().LojaNotaFiscalImpostos);
        // The first note item is taxed on base 100 at rate 18, so its value is 100 * 0.18 = 18.
        Assert.Equal(("ICMS", 100m, 18m, 18m), (imposto.NomeImpostoSefaz, imposto.BaseImposto, imposto.TaxaImposto, imposto.ValorImposto));
    }

    [Fact]
    public void Atendimento_cancelado_marca_os_itens_como_excluidos()
    {
        var atendimento = Atendimento();
        // Only the sale as a whole is cancelled; the items, payment and note status stay as
        // Atendimento built them.
        atendimento.AtendimentoCancelado = true;

        var venda = Mapper.Map<InputData>(atendimento);

        Assert.All(venda.LojaVendaProduto, p => Assert.True(p.ItemExcluido));
        // Each item's quantity moves into QtdeCancelada (2 and 1) and Qtde drops to 0.
        Assert.Equal([(0, 2), (0, 1)], venda.LojaVendaProduto.Select(p => (p.Qtde, p.QtdeCancelada)));
        var parcela = Assert.Single(venda.VendaParcelas);
        // The 130 moves into ValorCancelado, and Valor and ValorMoeda become 0.
        Assert.Equal<(decimal?, decimal?, decimal?)>((0m, 0m, 130m), (parcela.Valor, parcela.ValorMoeda, parcela.ValorCancelado));
    }

    [Fact]
    public void Nfce_cancelada_leva_a_quantidade_dos_itens_nao_cancelados_para_a_quantidade_cancelada()
    {
        var atendimento = Atendimento();
        // Only the fiscal document's status changes; the sale itself is not cancelled.
        atendimento.LjvAtendimentoDocFiscais[0].LxStatusNf = new LxStatusNf { Codigo = StatusNf.Cancelado };

        var nfce = Assert.Single(Mapper.Map<InputData>(atendimento).DocFiscalNfeNfce);

        // The 3 units of the uncancelled items (2 + 1) become the note's QtdeCancelada, and
        // QtdeTotal becomes 0.
        Assert.Equal<(decimal?, decimal?)>((3m, 0m), (nfce.QtdeCancelada, nfce.QtdeTotal));
    }

    [Fact]
    public void MapearAtendimento_monta_a_venda_com_totais_itens_e_parcelas()
    {
        // This goes through the converter instead of AutoMapper; the result's Input holds the
        // InputData.
        var venda = MapeamentoAtendimento.MapearAtendimento(Atendimento()).Input;

        // TotalVenda comes from ValorTotal 130, QtdeTotal from the 3 units, and CodigoFilial from
        // TbcFilial.
        Assert.Equal((130m, 3, "LOJA01"), (venda.TotalVenda, venda.QtdeTotal, venda.CodigoFilial));
        Assert.Equal([(2, 50m, 0), (1, 30m, 0)], venda.LojaVendaProduto.Select(p => (p.Qtde, p.PrecoLiquido, p.QtdeCancelada)));
        Assert.Equal(130m, Assert.Single(venda.VendaParcelas).Valor);
        Assert.Equal("NFCE1", Assert.Single(venda.DocFiscalNfeNfce).ChaveNfe);
    }

    [Fact]
    public void MapearAtendimento_aceita_cupom_sat_sem_cliente_pago_em_dinheiro()
    {
        // This removes the card administrator and switches the document to model "59" with an
        // authorisation time. It also gives each item an article and its first tax an incidence,
        // both of which Atendimento leaves unset.
        var atendimento = Atendimento();
        atendimento.LjvAtendimentoPgtos[0].LjvAdmCartao = null;
        atendimento.LjvAtendimentoDocFiscais[0].ModeloDocumento = "59";
        atendimento.LjvAtendimentoDocFiscais[0].DataHoraAutorizacao = new DateTime(2024, 5, 2);
        foreach (var item in atendimento.LjvAtendimentoItems)
        {
            item.PrdSkuProduto!.PrdArtigo = new PrdArtigoView();
            item.LjvAtendimentoImpostos[0].LcfImposto.LxIncidencia = new LxIncidencia();
        }

        // Model "59" sends the document to DocFiscalCfeSat instead of DocFiscalNfeNfce. There is
        // no client, so CodigoCliente must be null, and with no administrator the installment's
        // CodigoAdministradora must be null too.
        var venda = MapeamentoAtendimento.MapearAtendimento(atendimento).Input;

        Assert.Null(Assert.Single(venda.DocFiscalCfeSat).CodigoCliente);
        Assert.Null(Assert.Single(venda.VendaParcelas).CodigoAdministradora);
        // The same null client is checked again through the AutoMapper path.
        Assert.Null(Assert.Single(Mapper.Map<InputData>(atendimento).DocFiscalCfeSat).CodigoCliente);
    }

    [Fact]
    public void Valor_do_ipi_do_produto_e_o_valor_do_imposto_e_nao_a_aliquota()
    {
        var atendimento = Atendimento();
        // This adds an IPI of rate 10 and value 3 to the second item. Both paths must put 3, the
        // tax value, into ValorIpi and not 10, the rate.
        atendimento.LjvAtendimentoItems[1].LjvAtendimentoImpostos.Add(new LjvAtendimentoImpostoView { TaxaImposto = 10, ValorImposto = 3, BaseImposto = 30, LcfImposto = new LcfImpostoView { DescImposto = "IPI" } });

        var produto = Mapper.Map<InputData>(atendimento).LojaVendaProduto.Last();
        var produtoConvertido = MapeamentoAtendimento.MapearAtendimento(atendimento).Input.LojaVendaProduto.Last();

        Assert.Equal((3m, 3m), (produto.ValorIpi, produtoConvertido.ValorIpi));
    }

    [Fact]
    public void Vale_presente_sem_pagamentos_vira_a_primeira_parcela()
    {
        var atendimento = Atendimento();
        // With no payments and a gift-voucher item of 20, the mapping must produce exactly one
        // installment, numbered 1, with value -20.
        atendimento.LjvAtendimentoPgtos = [];
        atendimento.LjvAtendimentoItems.Add(Item(3, 1, 20, TipoItem.VALE_PRESENTE));

        var venda = Mapper.Map<InputData>(atendimento);

        var parcela = Assert.Single(venda.VendaParcelas);
        Assert.Equal<(int, decimal?)>((1, -20m), (parcela.Parcela, parcela.Valor));
    }
}
