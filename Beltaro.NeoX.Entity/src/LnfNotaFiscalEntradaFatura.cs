/*
 * Carries terms for one record and groups its LnfNotaFiscalEntradaParcela rows. Nullable keys
 * point to an optional LnfNotaFiscalEntrada and an optional TbcPfj, and the constructor starts the
 * row set empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ENTRADA_FATURA.
    /// </summary>
    public partial class LnfNotaFiscalEntradaFatura
    {
        /// <summary>
        /// Creating the set here makes LnfNotaFiscalEntradaParcelas non-null on a new instance, so
        /// rows can be added at once; a later assignment can still replace it with null.
        /// </summary>
        public LnfNotaFiscalEntradaFatura()
        {
            LnfNotaFiscalEntradaParcelas = new HashSet<LnfNotaFiscalEntradaParcela>();
        }

        public int IdNotaFiscalFatura { get; set; }
        public int? DiasDescontoData { get; set; }
        public short IdDocumentoTipo { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// Nullable, so a record can exist without a parent entry; long, matching the
        /// IdNotaFiscalEntrada type used elsewhere.
        /// </summary>
        public long? IdNotaFiscalEntrada { get; set; }
        public int? IdPfjSacado { get; set; }
        public string NumeroFatura { get; set; }
        public string ObsFatura { get; set; }
        public decimal? PorcDescontoAntecipacao { get; set; }
        public decimal? PorcDescontoData { get; set; }
        public decimal? PorcJurosAtraso { get; set; }
        public decimal? PorcMultaAtraso { get; set; }

        public virtual LnfNotaFiscalEntrada IdNotaFiscalEntradaNavigation { get; set; }
        public virtual TbcPfj IdPfjSacadoNavigation { get; set; }

        public virtual ICollection<LnfNotaFiscalEntradaParcela> LnfNotaFiscalEntradaParcelas { get; set; }
    }
}
