/*
 * Holds one number, NfNumero as a long, with its own integration status and an optional parent
 * LnfInutilizacao.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_INUTILIZACAO_NF.
    /// </summary>
    public partial class LnfInutilizacaoNf
    {
        public int IdInutilizacaoNf { get; set; }
        /// <summary>
        /// IdInutilizacao is nullable, so a number row can exist without a parent.
        /// </summary>
        public int? IdInutilizacao { get; set; }
        public int IdBeltaro { get; set; }
        public short LxStatusIntegracaoFiscal { get; set; }
        public long NfNumero { get; set; }

        public virtual LnfInutilizacao IdInutilizacaoNavigation { get; set; }
    }
}
