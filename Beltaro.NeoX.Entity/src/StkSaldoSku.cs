/*
 * Holds the stock balance of one SKU in one deposit, with an optional cost link, pending in and
 * out quantities, a blocked balance, and the first and last movement dates. StkSaldoDetalhes
 * splits the balance by location and lot, and StkSaldoLoteItemExterno lists the external batch
 * lines that point at this balance.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_SALDO_SKU.
    /// </summary>
    public partial class StkSaldoSku
    {
        /// <summary>
        /// Both collections start empty, so a new balance can take children before it is saved.
        /// </summary>
        public StkSaldoSku()
        {
            StkSaldoLoteItemExterno = new HashSet<StkSaldoLoteItemExterno>();
            StkSaldoDetalhes = new HashSet<StkSaldoDetalhe>();
        }

        public int IdStkSaldoSku { get; set; }
        /// <summary>
        /// All dates here are nullable and stay null until a movement, an adjustment or a block
        /// sets them.
        /// </summary>
        public DateTime? DataAjuste { get; set; }
        public DateTime? DataBloqueio { get; set; }
        public int IdBeltaro { get; set; }
        public int IdSku { get; set; }
        public int? IdStkCusto { get; set; }
        public int IdStkDeposito { get; set; }
        public DateTime? PrimeiraEntrada { get; set; }
        public DateTime? PrimeiraSaida { get; set; }
        public decimal? QtdeEntradaPendente { get; set; }
        /// <summary>
        /// QtdeEstoque is required and starts at 0, while the pending and blocked quantities are
        /// nullable. Nothing here keeps QtdeEstoque equal to the sum of the detail rows.
        /// </summary>
        public decimal QtdeEstoque { get; set; }
        public decimal? QtdeSaidaPendente { get; set; }
        public DateTime? UltimaEntrada { get; set; }
        public DateTime? UltimaSaida { get; set; }
        public decimal? SaldoBloqueado { get; set; }

        public virtual PrdSkuProduto PrdSkuProduto { get; set; }
        public virtual StkCusto StkCusto { get; set; }
        public virtual StkDeposito StkDeposito { get; set; }

        public virtual ICollection<StkSaldoLoteItemExterno> StkSaldoLoteItemExterno { get; set; }
        public virtual ICollection<StkSaldoDetalhe> StkSaldoDetalhes { get; set; }
    }
}
