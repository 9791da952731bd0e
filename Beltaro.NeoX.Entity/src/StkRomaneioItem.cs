/*
 * Maps one SKU line of a StkRomaneio that moves a quantity and a value out of a deposit, and
 * optionally into a destination deposit. The line is linked to sales-load, service, EPC and
 * relation rows. It can point at another line of the same class through
 * IdStkRomaneioItemRelacionado. It can also be joined to other lines through
 * StkRomaneioItemRelacao rows, which carry their own quantity. Location, lot and serial detail
 * lives in the one-to-one StkRomaneioDetalhe.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ROMANEIO_ITEM.
    /// </summary>
    public partial class StkRomaneioItem
    {
        /// <summary>
        /// Every collection starts as an empty HashSet, so a new line can gather children before it
        /// is saved. The single references StkRomaneioDetalhe and PrdSkuEpc stay null until they
        /// are set or loaded.
        /// </summary>
        public StkRomaneioItem()
        {
            CrmCargaLojaVendaItems = new HashSet<CrmCargaLojaVendaItem>();
            LjvAtendimentoItems = new HashSet<LjvAtendimentoItem>();
            StkRomaneioItemEpcs = new HashSet<StkRomaneioItemEpc>();
            InverseIdStkRomaneioItemRelacionadoNavigation = new HashSet<StkRomaneioItem>();
            StkRomaneioItemRelacaoIdStkRomaneioItemNavigations = new HashSet<StkRomaneioItemRelacao>();
            StkRomaneioItemRelacaoIdStkRomaneioItemRelacionadoNavigations = new HashSet<StkRomaneioItemRelacao>();
        }

        public long IdStkRomaneioItem { get; set; }
        public DateTime? DataStkMov { get; set; }
        public int? IdLgePedidoItem { get; set; }
        public int IdBeltaro { get; set; }
        public int IdSku { get; set; }
        public int? IdStkCusto { get; set; }
        /// <summary>
        /// IdStkDeposito is required and pairs with IdStkDepositoNavigation. The next property,
        /// IdStkDepositoDestino, is optional and pairs with IdStkDepositoDestinoNavigation.
        /// </summary>
        public int IdStkDeposito { get; set; }
        public int? IdStkDepositoDestino { get; set; }
        public long IdStkRomaneio { get; set; }
        /// <summary>
        /// Optional self-reference; InverseIdStkRomaneioItemRelacionadoNavigation lists the lines
        /// that point at this one.
        /// </summary>
        public long? IdStkRomaneioItemRelacionado { get; set; }
        /// <summary>
        /// A non-nullable bool and int, so a new object holds false and 0 until they are set.
        /// </summary>
        public bool IndicaConsumoFinal { get; set; }
        public byte? LxFatorStkMovQtde { get; set; }
        public byte? LxFatorStkMovValor { get; set; }
        public int LxStatusRomaneio { get; set; }
        /// <summary>
        /// A required quantity that starts at 0, while QtdeRomaneioItemRetornado is nullable and
        /// starts null.
        /// </summary>
        public decimal QtdeRomaneioItem { get; set; }
        public decimal? QtdeRomaneioItemRetornado { get; set; }
        public decimal? ValorAcrescimoItem { get; set; }
        public decimal? ValorAdicionalCmGerencial { get; set; }
        public decimal? ValorCompoeMedio { get; set; }
        public decimal? ValorDescontoItem { get; set; }
        public decimal? ValorRomaneioItem { get; set; }

        public virtual PrdSkuProduto PrdSkuProduto { get; set; }
        public virtual StkCusto IdStkCustoNavigation { get; set; }
        public virtual StkDeposito IdStkDepositoNavigation { get; set; }
        public virtual StkDeposito IdStkDepositoDestinoNavigation { get; set; }
        public virtual StkRomaneio IdStkRomaneioNavigation { get; set; }
        public virtual StkRomaneioItem IdStkRomaneioItemRelacionadoNavigation { get; set; }

        public virtual ICollection<CrmCargaLojaVendaItem> CrmCargaLojaVendaItems { get; set; }
        public virtual ICollection<LjvAtendimentoItem> LjvAtendimentoItems { get; set; }
        /// <summary>
        /// A single PrdSkuEpc reference, kept apart from StkRomaneioItemEpcs, which links EPCs
        /// through rows of their own.
        /// </summary>
        public virtual PrdSkuEpc PrdSkuEpc { get; set; }
        public virtual StkRomaneioDetalhe StkRomaneioDetalhe { get; set; }
        public virtual ICollection<StkRomaneioItemEpc> StkRomaneioItemEpcs { get; set; }
        public virtual ICollection<StkRomaneioItem> InverseIdStkRomaneioItemRelacionadoNavigation { get; set; }
        /// <summary>
        /// Holds the StkRomaneioItemRelacao rows in which this line is IdStkRomaneioItem. The next
        /// collection holds the rows in which it is IdStkRomaneioItemRelacionado, so a link shows
        /// up once on each side.
        /// </summary>
        public virtual ICollection<StkRomaneioItemRelacao> StkRomaneioItemRelacaoIdStkRomaneioItemNavigations { get; set; }
        public virtual ICollection<StkRomaneioItemRelacao> StkRomaneioItemRelacaoIdStkRomaneioItemRelacionadoNavigations { get; set; }
    }
}
