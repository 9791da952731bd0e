/*
 * Links an optional LnfNotaFiscalEntrada to external ids and a status byte. It owns a set of
 * LnfNotaFiscalItemEntradaRomaneio rows that point back through IdNotaFiscalEntradaRomaneio.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ENTRADA_ROMANEIO.
    /// </summary>
    public partial class LnfNotaFiscalEntradaRomaneio
    {
        /// <summary>
        /// Starts the item set empty so that callers can add rows without a null check.
        /// </summary>
        public LnfNotaFiscalEntradaRomaneio()
        {
            LnfNotaFiscalItemEntradaRomaneios = new HashSet<LnfNotaFiscalItemEntradaRomaneio>();
        }

        public int IdNotaFiscalEntradaRomaneio { get; set; }
        public string CodDeposito { get; set; }
        public int? ExIdBeltaro { get; set; }
        public int? ExIdStkDeposito { get; set; }
        /// <summary>
        /// Unlike the other Ex ids here, this one is required, and it reads 0 until assigned.
        /// </summary>
        public long ExIdStkRomaneio { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdNotaFiscalEntrada { get; set; }
        public bool IndicaRomaneioNaoAtualizado { get; set; }
        /// <summary>
        /// A non-nullable byte, so an unset status reads 0 rather than null.
        /// </summary>
        public byte LxStatusNfRomaneio { get; set; }
        public int? NumeroRomaneio { get; set; }

        public virtual LnfNotaFiscalEntrada LnfNotaFiscalEntrada { get; set; }

        public virtual ICollection<LnfNotaFiscalItemEntradaRomaneio> LnfNotaFiscalItemEntradaRomaneios { get; set; }
    }
}
