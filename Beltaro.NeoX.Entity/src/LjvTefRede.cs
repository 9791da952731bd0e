/*
 * Lookup row for a TEF network keyed by the string LxCodTefRede, with two further codes and a
 * description. It holds four reverse collections of attendance-payment, cash-receipt and
 * conference rows that refer to it, each started as an empty HashSet by the constructor.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_TEF_REDE.
    /// </summary>
    public partial class LjvTefRede
    {
        public LjvTefRede()
        {
            LjvAtendimentoPgtos = new HashSet<LjvAtendimentoPgto>();
            LjvCaixaRecebimentoDocs = new HashSet<LjvCaixaRecebimentoDoc>();
            LjvCaixaRecebimentos = new HashSet<LjvCaixaRecebimento>();
            LjvCtrlConferencia = new HashSet<LjvCtrlConferencia>();
        }

        /// <summary>
        /// The key is a string, so in-memory C# comparisons are ordinal and case-sensitive, and a
        /// value such as "ABC" does not equal "abc".
        /// </summary>
        public string LxCodTefRede { get; set; }
        public string CodRedeConciliacao { get; set; }
        public string CodRedeConfaz { get; set; }
        public string DescTefRede { get; set; }

        public virtual ICollection<LjvAtendimentoPgto> LjvAtendimentoPgtos { get; set; }
        public virtual ICollection<LjvCaixaRecebimentoDoc> LjvCaixaRecebimentoDocs { get; set; }
        public virtual ICollection<LjvCaixaRecebimento> LjvCaixaRecebimentos { get; set; }
        public virtual ICollection<LjvCtrlConferencia> LjvCtrlConferencia { get; set; }
    }
}
