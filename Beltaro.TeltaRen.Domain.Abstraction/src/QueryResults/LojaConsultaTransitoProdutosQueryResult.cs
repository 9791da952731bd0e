/*
 * One product line inside a store transit query. It is keyed by branch, romaneio and SKU code. It
 * holds per-size quantities in 48 numbered slots, four prices and a value, and order references.
 * Its barcodes are nested in a child list. It sits in the middle of the three-level tree rooted at
 * LojaConsultaTransitoQueryResult.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{

    public class LojaConsultaTransitoProdutosQueryResult
    {
        public string Filial { get; set; }
        public string RomaneioProduto { get; set; }
        public string CodProdutoSKU { get; set; }
        public string DescProdutoSKU { get; set; }
        public string CorProduto { get; set; }
        /// <summary>
        /// En1 to En48 are fixed per-position quantity slots, each nullable so unused positions
        /// stay null; code summing them must treat null as absent, and the total is not kept in
        /// sync with QtdeEntrada.
        /// </summary>
        public int? En1 { get; set; }
        public int? En2 { get; set; }
        public int? En3 { get; set; }
        public int? En4 { get; set; }
        public int? En5 { get; set; }
        public int? En6 { get; set; }
        public int? En7 { get; set; }
        public int? En8 { get; set; }
        public int? En9 { get; set; }
        public int? En10 { get; set; }
        public int? En11 { get; set; }
        public int? En12 { get; set; }
        public int? En13 { get; set; }
        public int? En14 { get; set; }
        public int? En15 { get; set; }
        public int? En16 { get; set; }
        public int? En17 { get; set; }
        public int? En18 { get; set; }
        public int? En19 { get; set; }
        public int? En20 { get; set; }
        public int? En21 { get; set; }
        public int? En22 { get; set; }
        public int? En23 { get; set; }
        public int? En24 { get; set; }
        public int? En25 { get; set; }
        public int? En26 { get; set; }
        public int? En27 { get; set; }
        public int? En28 { get; set; }
        public int? En29 { get; set; }
        public int? En30 { get; set; }
        public int? En31 { get; set; }
        public int? En32 { get; set; }
        public int? En33 { get; set; }
        public int? En34 { get; set; }
        public int? En35 { get; set; }
        public int? En36 { get; set; }
        public int? En37 { get; set; }
        public int? En38 { get; set; }
        public int? En39 { get; set; }
        public int? En40 { get; set; }
        public int? En41 { get; set; }
        public int? En42 { get; set; }
        public int? En43 { get; set; }
        public int? En44 { get; set; }
        public int? En45 { get; set; }
        public int? En46 { get; set; }
        public int? En47 { get; set; }
        public int? En48 { get; set; }
        /// <summary>
        /// Prices are declared from Preco4 down to Preco1; System.Text.Json writes properties in
        /// declaration order, so serialized output lists them in that order.
        /// </summary>
        public decimal? Valor { get; set; }
        public decimal? Preco4 { get; set; }
        public decimal? Preco3 { get; set; }
        public decimal? Preco2 { get; set; }
        public decimal? Preco1 { get; set; }
        /// <summary>
        /// Nullable entry quantity, separate from the En slots.
        /// </summary>
        public int? QtdeEntrada { get; set; }
        public DateTime? DataParaTransferencia { get; set; }
        public string CorSortidaTrocada { get; set; }
        public string PedidoCompra { get; set; }
        public string Pedido { get; set; }
        public string ItemImpressao { get; set; }
        public DateTime? EntregaPedido { get; set; }
        /// <summary>
        /// Non-nullable bool, so it reads false when the source gives no value.
        /// </summary>
        public bool AtualizouEstoque { get; set; }
        /// <summary>
        /// No initializer, so this list is null until filled.
        /// </summary>
        public List<LojaConsultaTransitoProdutosBarrasQueryResult> LojaConsultaTransitoProdutosBarras { get; set; }
    }
}
