/*
 * Stores a number range from NfInicial to NfFinal with status, protocol, justification and error
 * text, and owns a collection of LnfInutilizacaoNf rows that the constructor starts empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_INUTILIZACAO: a voided range of invoice numbers of one branch and series.
    /// </summary>
    public partial class LnfInutilizacao
    {
        public LnfInutilizacao()
        {
            LnfInutilizacaoNfs = new HashSet<LnfInutilizacaoNf>();
        }

        public int IdInutilizacao { get; set; }
        public int IdBeltaro { get; set; }
        public int IdFilialPfj { get; set; }
        public int IdDocSerie { get; set; }
        /// <summary>
        /// Nothing here checks that NfInicial is at most NfFinal. The bounds are int while
        /// LnfInutilizacaoNf.NfNumero is long, so copying a bound into a child widens implicitly
        /// but the reverse needs a cast.
        /// </summary>
        public int NfInicial { get; set; }
        public int NfFinal { get; set; }
        public string ProtocoloInutilizacao { get; set; }
        public byte LxStatusInutilizacao { get; set; }
        public DateTime? DataHoraInutilizacao { get; set; }
        public string Justificativa { get; set; }
        public string Erro { get; set; }

        public virtual ICollection<LnfInutilizacaoNf> LnfInutilizacaoNfs { get; set; }
    }
}
