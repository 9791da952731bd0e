/*
 * Stores one pair of values: a long in ValorNovo and a Guid in ValorAntigo, with no navigation to
 * other classes.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ATENDIMENTO_ENTREGA_TRANSPORTADORA_GUID.
    /// </summary>
    public partial class LjvAtendimentoEntregaTransportadoraGuid
    {
        public long ValorNovo { get; set; }
        public Guid ValorAntigo { get; set; }
    }
}
