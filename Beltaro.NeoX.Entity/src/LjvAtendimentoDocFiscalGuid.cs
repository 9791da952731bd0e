/*
 * Pairs a Guid, ValorAntigo, with a long, ValorNovo, in one row; nothing links it to other
 * classes.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ATENDIMENTO_DOC_FISCAL_GUID.
    /// </summary>
    public partial class LjvAtendimentoDocFiscalGuid
    {
        public long ValorNovo { get; set; }
        public Guid ValorAntigo { get; set; }
    }
}
