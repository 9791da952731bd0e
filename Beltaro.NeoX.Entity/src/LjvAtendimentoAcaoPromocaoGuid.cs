/*
 * Pairs a long ValorNovo with a non-nullable Guid ValorAntigo and has no navigation properties;
 * LcfRegraCfopGuid has the same shape but with Guid?.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ATENDIMENTO_ACAO_PROMOCAO_GUID.
    /// </summary>
    public partial class LjvAtendimentoAcaoPromocaoGuid
    {
        public long ValorNovo { get; set; }
        public Guid ValorAntigo { get; set; }
    }
}
