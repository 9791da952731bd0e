/*
 * Holds one TbcIntermediadorTransacao row: identifying strings, an Inativo flag and a few optional
 * ids. It also has four child collections that the constructor creates empty, so they can be
 * filled without a null check.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_INTERMEDIADOR_TRANSACAO.
    /// </summary>
    public partial class TbcIntermediadorTransacao
    {
        public TbcIntermediadorTransacao()
        {
            LnfNotaFiscalEntrada = new HashSet<LnfNotaFiscalEntrada>();
            LnfNotaFiscalSaidas = new HashSet<LnfNotaFiscalSaida>();
            StkRomaneioNfs = new HashSet<StkRomaneioNf>();
            TbcIntermediadorTransacaoFilials = new HashSet<TbcIntermediadorTransacaoFilial>();
        }

        public int IdIntermediadorTransacao { get; set; }
        public string CnpjIntermediador { get; set; }
        /// <summary>
        /// ExIdIntermediadorTransacao and IdFornecedor are plain nullable ints with no navigation
        /// property here, so reaching the related rows means a separate lookup by id.
        /// </summary>
        public int? ExIdIntermediadorTransacao { get; set; }
        public string IdCadIntermediador { get; set; }
        public int? IdFornecedor { get; set; }
        public int IdBeltaro { get; set; }
        public bool Inativo { get; set; }
        public string NomeIntermediador { get; set; }

        public virtual ICollection<LnfNotaFiscalEntrada> LnfNotaFiscalEntrada { get; set; }
        public virtual ICollection<LnfNotaFiscalSaida> LnfNotaFiscalSaidas { get; set; }
        public virtual ICollection<StkRomaneioNf> StkRomaneioNfs { get; set; }
        public virtual ICollection<TbcIntermediadorTransacaoFilial> TbcIntermediadorTransacaoFilials { get; set; }
    }
}
