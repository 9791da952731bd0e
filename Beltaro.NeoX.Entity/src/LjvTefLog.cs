/*
 * Stores one log text with a timestamp and an optional byte type code, optionally tied to an
 * attendance through the nullable long IdAtendimento.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_TEF_LOG.
    /// </summary>
    public partial class LjvTefLog
    {
        public int IdTefLog { get; set; }
        public string ConteudoLog { get; set; }
        public DateTime DataHoraLog { get; set; }
        public long? IdAtendimento { get; set; }
        public int IdBeltaro { get; set; }
        public byte? LxTipoLog { get; set; }

        public virtual LjvAtendimento IdAtendimentoNavigation { get; set; }
    }
}
