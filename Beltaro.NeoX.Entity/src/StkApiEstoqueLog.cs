/*
 * Holds one log entry as plain properties with no links to other types. Erro is nullable, so an
 * entry can carry no error code. Data is a non-nullable DateTime, so an unset value reads as
 * DateTime.MinValue rather than null.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_API_ESTOQUE_LOG.
    /// </summary>
    public partial class StkApiEstoqueLog
    {
        public int IdStkApiEstoqueLog { get; set; }
        public string ApiMetodo { get; set; }
        public string Codigo { get; set; }
        public DateTime Data { get; set; }
        public string Descricao { get; set; }
        public int? Erro { get; set; }
        public string Json { get; set; }
    }
}
