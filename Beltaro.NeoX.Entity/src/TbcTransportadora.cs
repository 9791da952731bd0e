/*
 * Holds one carrier with its code, name, RNTC, inactive flag and transport mode, a link to its
 * TbcPfj, and the entry notes, exit notes and StkRomaneioNf rows that refer to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_TRANSPORTADORA.
    /// </summary>
    public partial class TbcTransportadora
    {
        /// <summary>
        /// All five collections start as empty sets, so a new carrier can be attached to notes
        /// without a null check.
        /// </summary>
        public TbcTransportadora()
        {
            LnfNotaFiscalEntradaIdRedespachos = new HashSet<LnfNotaFiscalEntrada>();
            LnfNotaFiscalEntradaIdTransportadoras = new HashSet<LnfNotaFiscalEntrada>();
            LnfNotaFiscalSaidaIdRedespachos = new HashSet<LnfNotaFiscalSaida>();
            LnfNotaFiscalSaidaIdTransportadoras = new HashSet<LnfNotaFiscalSaida>();
            StkRomaneioNfs = new HashSet<StkRomaneioNf>();
        }

        public int IdTransportadora { get; set; }
        public string CodigoTransportadora { get; set; }
        public int IdBeltaro { get; set; }
        public bool Inativo { get; set; }
        /// <summary>
        /// The transport mode is stored as a byte, so only values 0 to 255 fit.
        /// </summary>
        public byte LxViaTransporte { get; set; }
        public string NomeTransportadora { get; set; }
        public string RntcTransportadora { get; set; }

        public virtual TbcPfj TbcPfj { get; set; }

        /// <summary>
        /// Entry and exit notes each refer to a carrier in two roles, redespacho and
        /// transportadora. Each role therefore gets its own collection rather than one shared list.
        /// </summary>
        public virtual ICollection<LnfNotaFiscalEntrada> LnfNotaFiscalEntradaIdRedespachos { get; set; }
        public virtual ICollection<LnfNotaFiscalEntrada> LnfNotaFiscalEntradaIdTransportadoras { get; set; }
        public virtual ICollection<LnfNotaFiscalSaida> LnfNotaFiscalSaidaIdRedespachos { get; set; }
        public virtual ICollection<LnfNotaFiscalSaida> LnfNotaFiscalSaidaIdTransportadoras { get; set; }
        public virtual ICollection<StkRomaneioNf> StkRomaneioNfs { get; set; }
    }
}
