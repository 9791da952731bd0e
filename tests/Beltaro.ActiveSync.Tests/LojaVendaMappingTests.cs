using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.LojaVenda.AddLojaVendaCommandInput;

namespace Beltaro.ActiveSync.Tests;

public class LojaVendaMappingTests
{
    private static readonly IMapper Mapper =
        new MapperConfiguration(cfg => cfg.AddMaps(typeof(LojaVendaCommandInputProfiler).Assembly)).CreateMapper();

    private static LjvAtendimentoItemView Item(short seq, decimal qtde, decimal valor, TipoItem tipo = TipoItem.MERCADORIA) => new()
    {
        SeqItem = seq,
        QtdeItem = qtde,
        ValorItem = valor,
        PrecoBrutoItem = valor / qtde,
        LxTipoItem = new LxTipoItem { Codigo = tipo },
        PrdSkuProduto = new PrdSkuProdutoView { CodSku = "SKU" + seq, PrdSkuCodigoBarras = [new PrdSkuCodigoBarraView { CodigoBarra = "789" + seq }] },
        LjvAtendimentoImpostos = [new LjvAtendimentoImpostoView { TaxaImposto = 18, ValorImposto = valor * 0.18m, BaseImposto = valor, LcfImposto = new LcfImpostoView { DescImposto = "ICMS" } }],
        LjvAtendimentoItemVendedores = [],
    };

    private static LjvAtendimentoView Atendimento() => new()
    {
        IdAtendimento = 10,
        DataAtendimento = new DateTime(2024, 5, 2),
        LxTipoAtendimento = new AzureFunctions.Models.Models.NeoX.LxTipoAtendimento { Codigo = TipoAtendimento.Venda },
        LjvAtendimentoItems = [Item(1, 2, 100), Item(2, 1, 30)],
        LjvAtendimentoPgtos =
        [
            new LjvAtendimentoPgtoView
            {
                Parcela = 1, Valor = 130, Vencimento = new DateTime(2024, 5, 2),
                LjvTipoPgto = new LjvTipoPgtoView { SiglaTipoPgto = "D", DescTipoPgto = "DINHEIRO" },
                TcsMoedaIndicador = new TcsMoedaIndicadorView { SiglaMoedaIndicador = "R$" },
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
        LjvAtendimentoVendedores = [],
    };

    [Fact]
    public void Atendimento_vira_venda_do_erp_com_itens_parcelas_e_impostos_da_nfce()
    {
        var venda = Mapper.Map<InputData>(Atendimento());

        Assert.Equal([1, 2], venda.LojaVendaProduto.Select(p => (int)p.Item));
        Assert.Equal("7891", venda.LojaVendaProduto.First().CodigoBarra);
        var parcela = Assert.Single(venda.VendaParcelas);
        Assert.Equal((1, "R$"), (parcela.Parcela, parcela.Moeda));
        Assert.False(venda.LojaVendaProduto.First().ItemExcluido);
        var nfce = Assert.Single(venda.DocFiscalNfeNfce);
        var imposto = Assert.Single(nfce.LojaNotaFiscalItens.First().LojaNotaFiscalImpostos);
        Assert.Equal(("ICMS", 100m, 18m, 18m), (imposto.NomeImpostoSefaz, imposto.BaseImposto, imposto.TaxaImposto, imposto.ValorImposto));
    }

    [Fact]
    public void Atendimento_cancelado_marca_os_itens_como_excluidos()
    {
        var atendimento = Atendimento();
        atendimento.AtendimentoCancelado = true;

        var venda = Mapper.Map<InputData>(atendimento);

        Assert.All(venda.LojaVendaProduto, p => Assert.True(p.ItemExcluido));
    }
}
