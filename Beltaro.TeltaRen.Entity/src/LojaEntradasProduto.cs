using System;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaEntradasProduto
{
    /// <summary>
    /// Filial para a qual que esta destinado os produtos.<br/>
    /// Join: LojaEntradas.Filial
    /// </summary>
    public string Filial { get; set; } = null!;

    /// <summary>
    /// Join: LojaEntradas.RomaneioProduto
    /// </summary>
    public string RomaneioProduto { get; set; } = null!;

    /// <summary>
    /// Produto<br/>
    /// Join: Produto.CODIGO
    /// </summary>
    public string Produto { get; set; } = null!;

    /// <summary>
    /// Cor do Produto<br/>
    /// Join: CorDoProduto.CODIGO_COR
    /// </summary>
    public string CorProduto { get; set; } = null!;

    /// <summary>
    /// quantidade Tamanho 1
    /// </summary>
    public int? En1
    {
        // Although the property type is int?, the getter never returns null because it reads an
        // int slot.
        get 
        { 
            return quantidades[1]; 
        }
        set
        {
            // Assigning null stores 0. A size can be cleared by
            // setting it to 0 or null.
            quantidades[1] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 2
    /// </summary>
    public int? En2
    {
        get 
        { 
            return quantidades[2]; 
        }
        set
        {
            // Same storage rule as En1: assigning null stores 0, and 0 is the empty value.
            quantidades[2] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 3
    /// </summary>
    public int? En3
    {
        get 
        { 
            return quantidades[3]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[3] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 4
    /// </summary>
    public int? En4
    {
        get 
        { 
            return quantidades[4]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[4] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 5
    /// </summary>
    public int? En5
    {
        get 
        { 
            return quantidades[5]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[5] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 6
    /// </summary>
    public int? En6
    {
        get 
        { 
            return quantidades[6]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[6] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 7
    /// </summary>
    public int? En7
    {
        get 
        { 
            return quantidades[7]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[7] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 8
    /// </summary>
    public int? En8
    {
        get 
        { 
            return quantidades[8]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[8] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 9
    /// </summary>
    public int? En9
    {
        get 
        { 
            return quantidades[9]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[9] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 10
    /// </summary>
    public int? En10
    {
        get 
        { 
            return quantidades[10]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[10] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 11
    /// </summary>
    public int? En11
    {
        get 
        { 
            return quantidades[11]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[11] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 12
    /// </summary>
    public int? En12
    {
        get 
        { 
            return quantidades[12]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[12] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 13
    /// </summary>
    public int? En13
    {
        get 
        { 
            return quantidades[13]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[13] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 14
    /// </summary>
    public int? En14
    {
        get 
        { 
            return quantidades[14]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[14] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 15
    /// </summary>
    public int? En15
    {
        get 
        { 
            return quantidades[15]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[15] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 16
    /// </summary>
    public int? En16
    {
        get 
        { 
            return quantidades[16]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[16] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 17
    /// </summary>
    public int? En17
    {
        get 
        { 
            return quantidades[17]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[17] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 18
    /// </summary>
    public int? En18
    {
        get 
        { 
            return quantidades[18]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[18] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 19
    /// </summary>
    public int? En19
    {
        get 
        { 
            return quantidades[19]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[19] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 20
    /// </summary>
    public int? En20
    {
        get 
        { 
            return quantidades[20]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[20] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 21
    /// </summary>
    public int? En21
    {
        get 
        { 
            return quantidades[21]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[21] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 22
    /// </summary>
    public int? En22
    {
        get 
        { 
            return quantidades[22]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[22] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 23
    /// </summary>
    public int? En23
    {
        get 
        { 
            return quantidades[23]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[23] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 24
    /// </summary>
    public int? En24
    {
        get 
        { 
            return quantidades[24]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[24] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 25
    /// </summary>
    public int? En25
    {
        get 
        { 
            return quantidades[25]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[25] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 26
    /// </summary>
    public int? En26
    {
        get 
        { 
            return quantidades[26]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[26] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 27
    /// </summary>
    public int? En27
    {
        get 
        { 
            return quantidades[27]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[27] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 28
    /// </summary>
    public int? En28
    {
        get 
        { 
            return quantidades[28]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[28] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 29
    /// </summary>
    public int? En29
    {
        get 
        { 
            return quantidades[29]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[29] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 30
    /// </summary>
    public int? En30
    {
        get 
        { 
            return quantidades[30]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[30] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 31
    /// </summary>
    public int? En31
    {
        get 
        { 
            return quantidades[31]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[31] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 32
    /// </summary>
    public int? En32
    {
        get 
        { 
            return quantidades[32]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[32] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 33
    /// </summary>
    public int? En33
    {
        get 
        { 
            return quantidades[33]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[33] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 34
    /// </summary>
    public int? En34
    {
        get 
        { 
            return quantidades[34]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[34] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 35
    /// </summary>
    public int? En35
    {
        get 
        { 
            return quantidades[35]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[35] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 36
    /// </summary>
    public int? En36
    {
        get 
        { 
            return quantidades[36]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[36] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 37
    /// </summary>
    public int? En37
    {
        get 
        { 
            return quantidades[37]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[37] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 38
    /// </summary>
    public int? En38
    {
        get 
        { 
            return quantidades[38]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[38] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 39
    /// </summary>
    public int? En39
    {
        get 
        { 
            return quantidades[39]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[39] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 40
    /// </summary>
    public int? En40
    {
        get 
        { 
            return quantidades[40]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[40] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 41
    /// </summary>
    public int? En41
    {
        get 
        { 
            return quantidades[41]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[41] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 42
    /// </summary>
    public int? En42
    {
        get 
        { 
            return quantidades[42]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[42] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 43
    /// </summary>
    public int? En43
    {
        get 
        { 
            return quantidades[43]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[43] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 44
    /// </summary>
    public int? En44
    {
        get 
        { 
            return quantidades[44]; 
        }
        set
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[44] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 45
    /// </summary>
    public int? En45
    {
        get 
        { 
            return quantidades[45]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[45] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 46
    /// </summary>
    public int? En46
    {
        get 
        { 
            return quantidades[46]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[46] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 47
    /// </summary>
    public int? En47
    {
        get 
        { 
            return quantidades[47]; 
        }
        set 
        {
            // Assigning null stores 0. Use 0 for a size that has no quantity.
            quantidades[47] = value ?? 0;
        }
    }

    /// <summary>
    /// quantidade Tamanho 48
    /// </summary>
    public int? En48
    {
        get 
        { 
            return quantidades[48]; 
        }
        set 
        {
            // Size 48 is the highest index the 49-slot array can hold. Assigning null stores 0 here,
            // as in the other sizes.
            quantidades[48] = value ?? 0;
        }
    }

    /// <summary>
    /// Valor inserido por produto
    /// </summary>
    public decimal? Valor { get; set; }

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
    /// Preço 3 buscado na tabela de preço<br/>
    /// O preço é formado por:<br/>
    /// - FatorPreco;<br/>
    /// - PedidoValorPromocional LojaEntradasProdutoDif.PedidoValorCompra;<br/>
    /// - PromocoesRgDiferenciada.PRECO;<br/>
    /// - PromocoesRgProduto.PRECO.
    /// </summary>
    public decimal? Preco3 { get; set; }

    /// <summary>
    /// Preço 2 buscado na tabela de preço<br/>
    /// O preço é formado por:<br/>
    /// - FatorPreco;<br/>
    /// - PedidoValorPromocional LojaEntradasProdutoDif.PedidoValorCompra;<br/>
    /// - PromocoesRgDiferenciada.PRECO;<br/>
    /// - PromocoesRgProduto.PRECO.
    /// </summary>
    public decimal? Preco2 { get; set; }

    /// <summary>
    /// Preço 1 buscado na tabela de preço<br/>
    /// O preço é formado por:<br/>
    /// - FatorPreco;<br/>
    /// - PedidoValorPromocional LojaEntradasProdutoDif.PedidoValorCompra;<br/>
    /// - PromocoesRgDiferenciada.PRECO;<br/>
    /// - PromocoesRgProduto.PRECO.
    /// </summary>
    public decimal? Preco1 { get; set; }

    /// <summary>
    /// Somatória dos campos En1 á En48
    /// </summary>
    public int? QtdeEntrada { get; set; }

    /// <summary>
    /// Data de previsão, caso não identificar a data de entrada real da NF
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
    /// Campo em togle no Folha de Loja, serve para inidicar qual item do romaneio está sendo feito o vínculo com o Pedido de Compra<br/>
    /// Join: PedidoCompraItem.ItemAuxPedido
    /// </summary>
    public string Pedido { get; set; } = null!;

    /// <summary>
    /// This is declared non-nullable with no default, so it must be given a value before the entity
    /// is saved.
    /// </summary>
    public string ItemImpressao { get; set; } = null!;

    /// <summary>
    /// Data de entrega contida no Pedido de Compra
    /// </summary>
    public DateTime? EntregaPedido { get; set; }

    /// <summary>
    /// Campo preenchido no momento da confirmação dos itens dentro do Folha de Loja, com o Pedido de Compra escolhido em PedidoCompra, esse campo recebe o Pedido<br/>
    /// Join: LojaRupturaGeral.PedidoCompra
    /// </summary>
    public string LjPedidoCompra { get; set; } = null!;

    /// <summary>
    /// Preenchido no momento das confirmações dos itens do romaneio caso seja preenchido o PedidoCompra<br/>
    /// Join: PedidoCompraItem.Item
    /// </summary>
    public short? LjItemPedido { get; set; }

    /// <summary>
    /// 0 - Item NÃO atualizado no estoque<br/>
    /// 1 - Item atualizado no estoque
    /// </summary>
    public bool AtualizouEstoque { get; set; }

    /// <summary>
    /// Join: LojaEntradas.RomaneioProduto
    /// </summary>
    public virtual LojaCompraProduto Lj { get; set; } = null!;

    /// <summary>
    /// Join: Produto.CODIGO
    /// </summary>
    public virtual Produto ProdutoNavigation { get; set; } = null!;

    /// <summary>
    /// Slot i holds the quantity for size i (En1 through En48), so the array needs 49 entries.
    /// Index 0 is not used by any En property and is only reachable through GetQuantidade and
    /// SetQuantidades. Every slot starts at 0, so a size that is never assigned reads as 0, not
    /// null.
    /// </summary>
    private int[] quantidades = new int[49];

    /// <summary>
    /// Any tamanho outside 0 to 48 throws IndexOutOfRangeException. There is no clamping or default
    /// value.
    /// </summary>
    public int GetQuantidade(int tamanho)
    {
        return this.quantidades[tamanho];
    }

    /// <summary>
    /// This writes the same storage the En properties use. For example, SetQuantidades(3, 5) makes
    /// En3 return 5. QtdeEntrada is a separate property and is not recalculated.
    /// </summary>
    public void SetQuantidades(int tamanho, int quantidade)
    {
        this.quantidades[tamanho] = quantidade;
    }
}
