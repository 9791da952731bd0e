/*
 * Holds one TbcGrupoEconomicoTabela row that ties an IdChavePrimariaTabela value to a required
 * TbcGrupoEconomico and an optional superior one. It can also chain to another row of its own type
 * through IdChavePrimariaOrigem.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_GRUPO_ECONOMICO_TABELA.
    /// </summary>
    public partial class TbcGrupoEconomicoTabela
    {
        public TbcGrupoEconomicoTabela()
        {
            InverseIdChavePrimariaOrigemNavigation = new HashSet<TbcGrupoEconomicoTabela>();
        }

        public int IdGrupoEconomicoControle { get; set; }
        /// <summary>
        /// Nullable self-reference: a null value leaves IdChavePrimariaOrigemNavigation empty, and
        /// the constructor's set holds same-type rows for the other direction.
        /// </summary>
        public int? IdChavePrimariaOrigem { get; set; }
        public int IdChavePrimariaTabela { get; set; }
        public int IdMelravia { get; set; }
        public int? IdMelraviaSuperior { get; set; }
        public int IdBeltaro { get; set; }
        public bool Inativo { get; set; }

        public virtual TbcGrupoEconomicoTabela IdChavePrimariaOrigemNavigation { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaSuperiorNavigation { get; set; }

        public virtual ICollection<TbcGrupoEconomicoTabela> InverseIdChavePrimariaOrigemNavigation { get; set; }
    }
}
