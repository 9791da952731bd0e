/*
 * Holds one row linking a TbcIntermediadorTransacao, through the required
 * IdIntermediadorTransacao, to an optional TbcFilial, TbcGrupoEconomico or LjvLoja.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_INTERMEDIADOR_TRANSACAO_FILIAL.
    /// </summary>
    public partial class TbcIntermediadorTransacaoFilial
    {
        public int IdIntermediadorTransacaoFilial { get; set; }
        /// <summary>
        /// The three scope ids are all nullable, and nothing here requires one to be set, so a row
        /// may carry none, one or several of them.
        /// </summary>
        public int? IdFilialPfj { get; set; }
        public int? IdMelraviaFiltro { get; set; }
        public int IdIntermediadorTransacao { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdLoja { get; set; }
        public bool Inativo { get; set; }

        public virtual TbcFilial IdFilialPfjNavigation { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaFiltroNavigation { get; set; }
        public virtual TbcIntermediadorTransacao IdIntermediadorTransacaoNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }
    }
}
