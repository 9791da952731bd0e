/*
 * Links an outbound fiscal note to a stock romaneio, with the deposit code, romaneio number, a
 * required status code and the required flag IndicaRomaneioNaoAtualizado. The per-item romaneio
 * rows sit in a collection that the constructor starts empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_SAIDA_ROMANEIO.
    /// </summary>
    public partial class LnfNotaFiscalSaidaRomaneio
    {
        public LnfNotaFiscalSaidaRomaneio()
        {
            LnfNotaFiscalItemSaidaRomaneios = new HashSet<LnfNotaFiscalItemSaidaRomaneio>();
        }

        public int IdNotaFiscalSaidaRomaneio { get; set; }
        public string CodDeposito { get; set; }
        /// <summary>
        /// The Ex-prefixed ids are plain nullable values, and StkRomaneio is the only navigation on
        /// the stock side.
        /// </summary>
        public int? ExIdBeltaro { get; set; }
        public int? ExIdStkDeposito { get; set; }
        public long? ExIdStkRomaneio { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdNotaFiscalSaida { get; set; }
        public bool IndicaRomaneioNaoAtualizado { get; set; }
        public byte LxStatusNfRomaneio { get; set; }
        public int? NumeroRomaneio { get; set; }

        public virtual LnfNotaFiscalSaida LnfNotaFiscalSaida { get; set; }
        public virtual StkRomaneio StkRomaneio { get; set; }

        public virtual ICollection<LnfNotaFiscalItemSaidaRomaneio> LnfNotaFiscalItemSaidaRomaneios { get; set; }
    }
}
