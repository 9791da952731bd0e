/*
 * Associates an operation purpose with the economic group reached through IdMelravia and
 * IdMelraviaNavigation. Both ids are required.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_OPERACAO_FILTRO.
    /// </summary>
    public partial class LnfOperacaoFiltro
    {
        public int IdOperacaoFiltro { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        public int IdOperacaoFinalidade { get; set; }

        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; }
        public virtual LcfOperacaoFinalidade IdOperacaoFinalidadeNavigation { get; set; }
    }
}
