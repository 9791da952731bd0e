/*
 * Holds per-SKU, per-loja figures of a StkLojaSortimento: balance, pending purchase, daily
 * consumption, sales in two periods, and ideal, maximum and minimum quantities. It keeps a stored
 * and a calculated replenishment need side by side. It can also name a second loja through
 * IdLojaOrigRemanejamento and a StkRomaneio through IdStkRomaneio.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_LOJA_SORTIMENTO_SKU.
    /// </summary>
    public partial class StkLojaSortimentoSku
    {
        public int IdLojaSortimentoSku { get; set; }
        public decimal? CompraPendente { get; set; }
        public decimal? ConsumoDia { get; set; }
        /// <summary>
        /// DataAtualizacao is the only non-nullable date here, so it reads DateTime.MinValue if
        /// never set.
        /// </summary>
        public DateTime DataAtualizacao { get; set; }
        public int? DiasVenda { get; set; }
        public decimal? EstoqueSaldo { get; set; }
        public int? IdLgePedido { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdLoja { get; set; }
        public int? IdLojaOrigRemanejamento { get; set; }
        public int? IdLojaSortimento { get; set; }
        public int? IdSku { get; set; }
        /// <summary>
        /// This is a long? to match the long id of StkRomaneio.
        /// </summary>
        public long? IdStkRomaneio { get; set; }
        /// <summary>
        /// A plain bool, so it starts false on a new instance.
        /// </summary>
        public bool IndicaAlteracaoManual { get; set; }
        public byte? LxStatusGeracaoCompra { get; set; }
        /// <summary>
        /// The stored and the calculated replenishment values can differ. With nullable decimals,
        /// NecessidadeReposicao - NecessidadeReposicaoCalculado is null whenever either side is
        /// null.
        /// </summary>
        public decimal? NecessidadeReposicao { get; set; }
        public decimal? NecessidadeReposicaoCalculado { get; set; }
        public decimal? QtdeIdeal { get; set; }
        public decimal? QtdeMaximo { get; set; }
        public decimal? QtdeMinimaCompra { get; set; }
        public decimal? QtdeMinimo { get; set; }
        public decimal? VendaPeriodo1 { get; set; }
        public decimal? VendaPeriodo2 { get; set; }

        public virtual LjvLoja IdLojaNavigation { get; set; }
        public virtual LjvLoja IdLojaOrigRemanejamentoNavigation { get; set; }
        public virtual StkLojaSortimento IdLojaSortimentoNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuNavigation { get; set; }
        public virtual StkRomaneio IdStkRomaneioNavigation { get; set; }
    }
}
