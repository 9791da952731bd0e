/*
 * Holds one commercial region with its scalar columns and links to a TbcGrupoEconomico, a
 * supervising TbcPfj and a parent region. It also lists the stores, markdowns and child regions
 * that point back to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_REGIAO_COMERCIAL.
    /// </summary>
    public partial class TbcRegiaoComercial
    {
        /// <summary>
        /// All three collections start as empty sets, so code can add stores, markdowns or child
        /// regions to a new region without a null check.
        /// </summary>
        public TbcRegiaoComercial()
        {
            LjvLojas = new HashSet<LjvLoja>();
            PrdRemarcacaos = new HashSet<PrdRemarcacao>();
            InverseIdRegiaoSuperiorNavigation = new HashSet<TbcRegiaoComercial>();
        }

        public int IdRegiaoComercial { get; set; }
        public string CodRegiaoComercial { get; set; }
        public string DescRegiaoComercial { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdPfjSupervisor { get; set; }
        /// <summary>
        /// This is nullable, so a region may have no superior region. The parent is reached through
        /// IdRegiaoSuperiorNavigation and the children through InverseIdRegiaoSuperiorNavigation.
        /// </summary>
        public int? IdRegiaoSuperior { get; set; }
        public bool Inativo { get; set; }
        public int? NivelRegiao { get; set; }

        /// <summary>
        /// The navigation for IdMelravia is typed TbcGrupoEconomico.
        /// </summary>
        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; }
        public virtual TbcPfj IdPfjSupervisorNavigation { get; set; }
        public virtual TbcRegiaoComercial IdRegiaoSuperiorNavigation { get; set; }

        public virtual ICollection<LjvLoja> LjvLojas { get; set; }
        public virtual ICollection<PrdRemarcacao> PrdRemarcacaos { get; set; }
        public virtual ICollection<TbcRegiaoComercial> InverseIdRegiaoSuperiorNavigation { get; set; }
    }
}
