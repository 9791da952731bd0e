using System;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaEntradasProdutoDif
{
    /// <summary>
    /// Identificação do romaneio<br/>
    /// PK<br/>
    /// Join: LojaEntradas.RomaneioProduto, LojaEntradasDif.RomaneioProduto
    /// </summary>
    public string RomaneioProduto { get; set; } = null!;

    /// <summary>
    /// Filial para a qual que esta destinado os produtos.<br/>
    /// PK<br/>
    /// Join: LojaEntradas.Filial, LojaEntradasDif.Filial
    /// </summary>
    public string Filial { get; set; } = null!;

    /// <summary>
    /// Produto<br/>
    /// PK<br/>
    /// Join: Produto.CODIGO
    /// </summary>
    public string Produto { get; set; } = null!;

    /// <summary>
    /// Cor do Produto.<br/>
    /// PK<br/>
    /// Join: CorDoProduto.CODIGO_COR
    /// </summary>
    public string CorProduto { get; set; } = null!;

    /// <summary>
    /// Somatória das quantidades dos produtos incluídas nesse romaneio.
    /// </summary>
    public int? QtdeEntrada { get; set; }

    /// <summary>
    /// Preço 1 buscado na tabela de preço.<br/>
    /// O preço é formado por:<br/>
    /// - FatorPreco;<br/>
    /// - PedidoValorPromocional LojaEntradasProdutoDif.PedidoValorCompra;<br/>
    /// - PromocoesRgDiferenciada.PRECO;<br/>
    /// - PromocoesRgProduto.PRECO.
    /// </summary>
    public decimal? Preco1 { get; set; }

    /// <summary>
    /// Preço 2 buscado na tabela de preço.<br/>
    /// O preço é formado por:<br/>
    /// - FatorPreco;<br/>
    /// - PedidoValorPromocional LojaEntradasProdutoDif.PedidoValorCompra;<br/>
    /// - PromocoesRgDiferenciada.PRECO;<br/>
    /// - PromocoesRgProduto.PRECO.
    /// </summary>
    public decimal? Preco2 { get; set; }

    /// <summary>
    /// Preço 3 buscado na tabela de preço.<br/>
    /// O preço é formado por:<br/>
    /// - FatorPreco;<br/>
    /// - PedidoValorPromocional LojaEntradasProdutoDif.PedidoValorCompra;<br/>
    /// - PromocoesRgDiferenciada.PRECO;<br/>
    /// - PromocoesRgProduto.PRECO.
    /// </summary>
    public decimal? Preco3 { get; set; }

    /// <summary>
    /// Preço 4 buscado na tabela de preço.<br/>
    /// O preço é formado por:<br/>
    /// - FatorPreco;<br/>
    /// - PedidoValorPromocional LojaEntradasProdutoDif.PedidoValorCompra;<br/>
    /// - PromocoesRgDiferenciada.PRECO;<br/>
    /// - PromocoesRgProduto.PRECO.
    /// </summary>
    public decimal? Preco4 { get; set; }

    /// <summary>
    /// Valor inserido por produto.
    /// </summary>
    public decimal? Valor { get; set; }

    /// <summary>
    /// Tamanho 1
    /// </summary>
    public int? En1 { get; set; }

    /// <summary>
    /// Tamanho 2
    /// </summary>
    public int? En2 { get; set; }

    /// <summary>
    /// Tamanho 3
    /// </summary>
    public int? En3 { get; set; }

    /// <summary>
    /// Tamanho 4
    /// </summary>
    public int? En4 { get; set; }

    /// <summary>
    /// Tamanho 5
    /// </summary>
    public int? En5 { get; set; }

    /// <summary>
    /// Tamanho 6
    /// </summary>
    public int? En6 { get; set; }

    /// <summary>
    /// Tamanho 7
    /// </summary>
    public int? En7 { get; set; }

    /// <summary>
    /// Tamanho 8
    /// </summary>
    public int? En8 { get; set; }

    /// <summary>
    /// Tamanho 9
    /// </summary>
    public int? En9 { get; set; }

    /// <summary>
    /// Tamanho 10
    /// </summary>
    public int? En10 { get; set; }

    /// <summary>
    /// Tamanho 11
    /// </summary>
    public int? En11 { get; set; }

    /// <summary>
    /// Tamanho 12
    /// </summary>
    public int? En12 { get; set; }

    /// <summary>
    /// Tamanho 13
    /// </summary>
    public int? En13 { get; set; }

    /// <summary>
    /// Tamanho 14
    /// </summary>
    public int? En14 { get; set; }

    /// <summary>
    /// Tamanho 15
    /// </summary>
    public int? En15 { get; set; }

    /// <summary>
    /// Tamanho 16
    /// </summary>
    public int? En16 { get; set; }

    /// <summary>
    /// Tamanho 17
    /// </summary>
    public int? En17 { get; set; }

    /// <summary>
    /// Tamanho 18
    /// </summary>
    public int? En18 { get; set; }

    /// <summary>
    /// Tamanho 19
    /// </summary>
    public int? En19 { get; set; }

    /// <summary>
    /// Tamanho 20
    /// </summary>
    public int? En20 { get; set; }

    /// <summary>
    /// Tamanho 21
    /// </summary>
    public int? En21 { get; set; }

    /// <summary>
    /// Tamanho 22
    /// </summary>
    public int? En22 { get; set; }

    /// <summary>
    /// Tamanho 23
    /// </summary>
    public int? En23 { get; set; }

    /// <summary>
    /// Tamanho 24
    /// </summary>
    public int? En24 { get; set; }

    /// <summary>
    /// Tamanho 25
    /// </summary>
    public int? En25 { get; set; }

    /// <summary>
    /// Tamanho 26
    /// </summary>
    public int? En26 { get; set; }

    /// <summary>
    /// Tamanho 27
    /// </summary>
    public int? En27 { get; set; }

    /// <summary>
    /// Tamanho 28
    /// </summary>
    public int? En28 { get; set; }

    /// <summary>
    /// Tamanho 29
    /// </summary>
    public int? En29 { get; set; }

    /// <summary>
    /// Tamanho 30
    /// </summary>
    public int? En30 { get; set; }

    /// <summary>
    /// Tamanho 31
    /// </summary>
    public int? En31 { get; set; }

    /// <summary>
    /// Tamanho 32
    /// </summary>
    public int? En32 { get; set; }

    /// <summary>
    /// Tamanho 33
    /// </summary>
    public int? En33 { get; set; }

    /// <summary>
    /// Tamanho 34
    /// </summary>
    public int? En34 { get; set; }

    /// <summary>
    /// Tamanho 35
    /// </summary>
    public int? En35 { get; set; }

    /// <summary>
    /// Tamanho 36
    /// </summary>
    public int? En36 { get; set; }

    /// <summary>
    /// Tamanho 37
    /// </summary>
    public int? En37 { get; set; }

    /// <summary>
    /// Tamanho 38
    /// </summary>
    public int? En38 { get; set; }

    /// <summary>
    /// Tamanho 39
    /// </summary>
    public int? En39 { get; set; }

    /// <summary>
    /// Tamanho 40
    /// </summary>
    public int? En40 { get; set; }

    /// <summary>
    /// Tamanho 41
    /// </summary>
    public int? En41 { get; set; }

    /// <summary>
    /// Tamanho 42
    /// </summary>
    public int? En42 { get; set; }

    /// <summary>
    /// Tamanho 43
    /// </summary>
    public int? En43 { get; set; }

    /// <summary>
    /// Tamanho 44
    /// </summary>
    public int? En44 { get; set; }

    /// <summary>
    /// Tamanho 45
    /// </summary>
    public int? En45 { get; set; }

    /// <summary>
    /// Tamanho 46
    /// </summary>
    public int? En46 { get; set; }

    /// <summary>
    /// Tamanho 47
    /// </summary>
    public int? En47 { get; set; }

    /// <summary>
    /// Tamanho 48
    /// </summary>
    public int? En48 { get; set; }

    /// <summary>
    /// Data de previsão, caso não identificar a data de entrada real da NF.
    /// </summary>
    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// Quando não recebe do fonecedor a cor comprada, esse campo identifica qual a cor foi efetivamente colocado na nota fiscal
    /// </summary>
    public string CorSortidaTrocada { get; set; } = null!;

    /// <summary>
    /// PedidoCompra - Campo será usado para vincular os itens da entrada do romaneio com o pedido, para posterior download para o fornecedor.<br/>
    /// Join: PedidoCompra.Pedido
    /// </summary>
    public string PedidoCompra { get; set; } = null!;

    /// <summary>
    /// Campo em togle no Folha de Loja, serve para inidicar qual item do romaneio está sendo feito o vínculo com o Pedido de Compra.<br/>
    /// Join: PedidoCompraItem.ItemAuxPedido
    /// </summary>
    public string Pedido { get; set; } = null!;

    /// <summary>
    /// Data de entrega contida no Pedido de Compra.
    /// </summary>
    public DateTime? EntregaPedido { get; set; }

    /// <summary>
    /// Preenchido no momento das confirmações dos itens do romaneio caso seja preenchido o PedidoCompra<br/>
    /// Join: PedidoCompraItem.Item
    /// </summary>
    public short? LjItemPedido { get; set; }

    /// <summary>
    /// Join: LojaEntradasProdutoDifs.RomaneioProduto
    /// </summary>
    public virtual LojaEntradasDif LojaEntradasDif { get; set; } = null!;
}
