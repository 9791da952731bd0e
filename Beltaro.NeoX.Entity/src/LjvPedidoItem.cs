/*
 * Holds one order item: its SKU, prices, discount, freight, handling fee, quantities, delivery
 * sequence, serial number and site links, tied to an LjvPedido and a PrdSkuProduto.
 * LjvPedidoItemMov refers to items through two keys, so this class keeps two LjvPedidoItemMov
 * collections, one for each key. The constructor starts all four child collections as empty
 * HashSets.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_PEDIDO_ITEM.
    /// </summary>
    public partial class LjvPedidoItem
    {
        public LjvPedidoItem()
        {
            LjvPedidoItemCustomizados = new HashSet<LjvPedidoItemCustomizado>();
            // The first collection pairs with LjvPedidoItemMov.IdPedidoItemNavigation and the
            // second with IdPedidoItemEntregaNavigation; swapping them would mix up the two roles.
            LjvPedidoItemMovIdPedidoItemNavigations = new HashSet<LjvPedidoItemMov>();
            LjvPedidoItemMovIdPedidoItemEntregaNavigations = new HashSet<LjvPedidoItemMov>();
            LjvPedidoItemVendedors = new HashSet<LjvPedidoItemVendedor>();
        }

        /// <summary>
        /// IdPedidoItem is long, and the child classes LjvPedidoItemCustomizado, LjvPedidoItemMov
        /// and LjvPedidoItemVendedor use the same long type to refer back to it.
        /// </summary>
        public long IdPedidoItem { get; set; }
        public string CodBarra { get; set; }
        public decimal DescontoItem { get; set; }
        public string DocumentoOrigem { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// IdMotivoCancelamento is nullable while IdMotivoDesconto is a plain short, so a discount
        /// reason code is always present and reads 0 when unset.
        /// </summary>
        public short? IdMotivoCancelamento { get; set; }
        public short IdMotivoDesconto { get; set; }
        public long IdPedido { get; set; }
        public int? IdSeqEntrega { get; set; }
        public int IdSku { get; set; }
        public bool IndicaEmbrulhaPresente { get; set; }
        /// <summary>
        /// ItemCancelado is int? rather than bool, so null, 0 and other values are all distinct
        /// states.
        /// </summary>
        public int? ItemCancelado { get; set; }
        public short LxTipoAtendimento { get; set; }
        public byte? LxTipoItem { get; set; }
        public string NumeroSerie { get; set; }
        public decimal PrecoBrutoItem { get; set; }
        /// <summary>
        /// Both quantities are decimal?, so fractional amounts such as 1.5 fit, and null differs
        /// from 0.
        /// </summary>
        public decimal? QtdeEntregarItem { get; set; }
        public decimal? QtdeLiquidaItem { get; set; }
        public int? SeqItem { get; set; }
        public decimal TaxaManuseio { get; set; }
        public string UrlImagem { get; set; }
        public string UrlSite { get; set; }
        public decimal ValorFrete { get; set; }
        public decimal ValorItem { get; set; }

        public virtual LjvPedido IdPedidoNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuNavigation { get; set; }

        public virtual ICollection<LjvPedidoItemCustomizado> LjvPedidoItemCustomizados { get; set; }
        public virtual ICollection<LjvPedidoItemMov> LjvPedidoItemMovIdPedidoItemNavigations { get; set; }
        public virtual ICollection<LjvPedidoItemMov> LjvPedidoItemMovIdPedidoItemEntregaNavigations { get; set; }
        public virtual ICollection<LjvPedidoItemVendedor> LjvPedidoItemVendedors { get; set; }
    }
}
