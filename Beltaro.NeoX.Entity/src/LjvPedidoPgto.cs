/*
 * Holds one payment on an order: payment type, amount, due date, installment data, bank fields and
 * card-transaction fields, linked to a card administrator, a currency indicator, the order and the
 * payment type. It reaches one optional detail row through a single reference and a set of split
 * rows through a collection that the constructor starts empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_PEDIDO_PGTO.
    /// </summary>
    public partial class LjvPedidoPgto
    {
        public LjvPedidoPgto()
        {
            LjvPedidoPgtoRateios = new HashSet<LjvPedidoPgtoRateio>();
        }

        public long IdPedidoPgto { get; set; }
        public string Agencia { get; set; }
        public string Banco { get; set; }
        public string ContaCorrente { get; set; }
        public DateTime? DataHoraTef { get; set; }
        public short? IdAdmCartao { get; set; }
        public string IdBandeiraTef { get; set; }
        public int IdBeltaro { get; set; }
        public short? IdMoedaIndicador { get; set; }
        public long IdPedido { get; set; }
        public string IdRedeControladora { get; set; }
        /// <summary>
        /// Unlike the byte? in LjvCondicaoPagamento, this payment type code is non-nullable, so
        /// every payment carries one, and it is 0 when unset.
        /// </summary>
        public byte LxIdTipoPgto { get; set; }
        public string NsuTef { get; set; }
        public string NumeroTitulo { get; set; }
        /// <summary>
        /// Parcela is int? while ParcelasCartao is a non-null short, so the card installment count
        /// reads 0 when unset rather than null.
        /// </summary>
        public int? Parcela { get; set; }
        public short ParcelasCartao { get; set; }
        public decimal Valor { get; set; }
        public DateTime Vencimento { get; set; }

        public virtual LjvAdmCartao IdAdmCartaoNavigation { get; set; }
        public virtual TcsMoedaIndicador IdMoedaIndicadorNavigation { get; set; }
        public virtual LjvPedido IdPedidoNavigation { get; set; }
        public virtual LjvTipoPgto LxIdTipoPgtoNavigation { get; set; }

        /// <summary>
        /// This is a single reference, not a collection: LjvPedidoPgtoDetalhe uses the same
        /// IdPedidoPgto value as its own identifier.
        /// </summary>
        public virtual LjvPedidoPgtoDetalhe LjvPedidoPgtoDetalhe { get; set; }
        public virtual ICollection<LjvPedidoPgtoRateio> LjvPedidoPgtoRateios { get; set; }
    }
}
