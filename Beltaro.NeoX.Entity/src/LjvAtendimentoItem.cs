/*
 * Holds one line of an LjvAtendimento, found through the required IdAtendimento. It carries SKU,
 * fiscal code, price, quantity and status fields, with optional links to LjvCaixaRecebimento,
 * LjvMotivoCancelamento, PrdSkuProduto, StkCusto, StkDeposito, StkRomaneioItem and LjvPedido rows.
 * Its collections hold LjvAtendimentoDesconto, LjvAtendimentoImposto, LjvAtendimentoItemVendedor
 * and LjvPedidoItemMov rows, and IdAtendimentoItemRef lets one item refer to another.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ATENDIMENTO_ITEM.
    /// </summary>
    public partial class LjvAtendimentoItem
    {
        /// <summary>
        /// Creates all five collections as empty HashSets so callers can add children to a new item
        /// without checking for null; an instance added twice is kept once.
        /// </summary>
        public LjvAtendimentoItem()
        {
            LjvAtendimentoDescontos = new HashSet<LjvAtendimentoDesconto>();
            LjvAtendimentoImpostos = new HashSet<LjvAtendimentoImposto>();
            InverseIdAtendimentoItemRefNavigation = new HashSet<LjvAtendimentoItem>();
            LjvAtendimentoItemVendedores = new HashSet<LjvAtendimentoItemVendedor>();
            LjvPedidoItemMovs = new HashSet<LjvPedidoItemMov>();
        }

        public long IdAtendimentoItem { get; set; }
        public string ChannelId { get; set; }
        public string CodBeneficioFiscal { get; set; }
        public string CodCest { get; set; }
        public string CodCfop { get; set; }
        public string CodClassifFiscal { get; set; }
        public string CodFiscalOrigem { get; set; }
        public string CodigoBarra { get; set; }
        public string DescSkuExterno { get; set; }
        public decimal? DescontoItem { get; set; }
        public string EcommerceOrderGroup { get; set; }
        public string EcommerceOrderId { get; set; }
        public string ChaveFulfillment { get; set; }
        public bool? IndicaBrinde { get; set; }
        public decimal? ValorFreteFulfillment { get; set; }
        public int? ExIdNotaFiscalIpi { get; set; }
        public long IdAtendimento { get; set; }
        /// <summary>
        /// IdAtendimentoItemRef is optional. When it holds another item's id, that item is
        /// reachable through IdAtendimentoItemRefNavigation; for example, an item with
        /// IdAtendimentoItemRef 5 refers to the item whose IdAtendimentoItem is 5.
        /// InverseIdAtendimentoItemRefNavigation holds items of this same class.
        /// </summary>
        public long? IdAtendimentoItemRef { get; set; }
        public long? IdCaixaRecebimento { get; set; }
        public int IdBeltaro { get; set; }
        public short? IdMotivoCancelamento { get; set; }
        public int? IdNumeroSerie { get; set; }
        public long? IdPedido { get; set; }
        public int? IdSku { get; set; }
        /// <summary>
        /// IdSkuExterno is non-nullable while IdSku, IdSkuPreco and IdSkuSolicitado are nullable,
        /// so a new item carries 0 here but null in the other three.
        /// </summary>
        public int IdSkuExterno { get; set; }
        public int? IdSkuPreco { get; set; }
        public int? IdSkuSolicitado { get; set; }
        public int? IdStkCusto { get; set; }
        public int? IdStkDeposito { get; set; }
        public long? IdStkRomaneioItem { get; set; }
        /// <summary>
        /// The Indica and ItemCancelado flags are independent bools that default to false, and
        /// nothing here keeps them consistent with each other.
        /// </summary>
        public bool IndicaItemFiscal { get; set; }
        public bool IndicaItemPedido { get; set; }
        public bool IndicaItemSolicitado { get; set; }
        public bool IndicaItemVenda { get; set; }
        public bool IndicaPresente { get; set; }
        public bool ItemCancelado { get; set; }
        public bool ItemCanceladoEcf { get; set; }
        /// <summary>
        /// The Lx fields are byte codes: LxStatusConferencia is required and starts at 0, and the
        /// other two are nullable.
        /// </summary>
        public byte? LxSituacaoDevolucaoOms { get; set; }
        public byte LxStatusConferencia { get; set; }
        public byte? LxTipoItem { get; set; }
        public string NumeroSerie { get; set; }
        public decimal? PorcentagemItemRateio { get; set; }
        public decimal? PrecoBrutoItem { get; set; }
        /// <summary>
        /// QtdeItem is the only required quantity or amount. PrecoBrutoItem, ValorItem,
        /// ValorLiquidoPago and the rateio values are nullable and are not derived from each other
        /// in this class.
        /// </summary>
        public decimal QtdeItem { get; set; }
        public decimal? SaldoTrocaDevolucao { get; set; }
        public short SeqItem { get; set; }
        public int? SeqItemEcf { get; set; }
        public decimal? TaxaManuseio { get; set; }
        public string TransactionNumber { get; set; }
        public decimal? ValorAcrescimoSubtotalRateio { get; set; }
        public decimal? ValorDescontoSubtotalRateio { get; set; }
        public decimal? ValorFrete { get; set; }
        public decimal? ValorItem { get; set; }
        public decimal? ValorLiquidoPago { get; set; }

        public virtual LjvAtendimento IdAtendimentoNavigation { get; set; }
        public virtual LjvAtendimentoItem IdAtendimentoItemRefNavigation { get; set; }
        public virtual LjvCaixaRecebimento IdCaixaRecebimentoNavigation { get; set; }
        public virtual LjvMotivoCancelamento IdMotivoCancelamentoNavigation { get; set; }
        /// <summary>
        /// PrdSkuProduto and IdSkuSolicitadoNavigation both hold PrdSkuProduto rows but are
        /// separate links, so setting one does not change the other.
        /// </summary>
        public virtual PrdSkuProduto PrdSkuProduto { get; set; }
        public virtual PrdSkuProduto IdSkuSolicitadoNavigation { get; set; }
        public virtual StkCusto StkCusto { get; set; }
        public virtual StkDeposito IdStkDepositoNavigation { get; set; }
        public virtual StkRomaneioItem IdStkRomaneioItemNavigation { get; set; }
        public virtual LjvPedido LjvPedido { get; set; }
        public virtual VwLdcLojaVendaTrocaOrigem VwLdcLojaVendaTrocaOrigem { get; set; }

        public virtual ICollection<LjvAtendimentoDesconto> LjvAtendimentoDescontos { get; set; }
        public virtual ICollection<LjvAtendimentoImposto> LjvAtendimentoImpostos { get; set; }
        public virtual ICollection<LjvAtendimentoItem> InverseIdAtendimentoItemRefNavigation { get; set; }
        public virtual ICollection<LjvAtendimentoItemVendedor> LjvAtendimentoItemVendedores { get; set; }
        public virtual ICollection<LjvPedidoItemMov> LjvPedidoItemMovs { get; set; }
    }
}
