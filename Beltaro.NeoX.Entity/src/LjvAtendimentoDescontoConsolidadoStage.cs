/*
 * A flat row keyed by IdAtendimentoItem and IdSku, with the same origin and amount columns as
 * LjvAtendimentoDesconto but no navigation properties and a nullable LxOrigemDesconto.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ATENDIMENTO_DESCONTO_CONSOLIDADO_STAGE.
    /// </summary>
    public partial class LjvAtendimentoDescontoConsolidadoStage
    {
        /// <summary>
        /// A non-nullable long, unlike the long? IdAtendimentoItem in LjvAtendimentoDesconto.
        /// </summary>
        public long IdAtendimentoItem { get; set; }
        public int IdSku { get; set; }
        public byte? LxOrigemDesconto { get; set; }
        public decimal? ValorAcrescimo { get; set; }
        public decimal? ValorDesconto { get; set; }
    }
}
