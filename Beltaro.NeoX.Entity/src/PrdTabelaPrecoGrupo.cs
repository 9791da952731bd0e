/*
 * Groups price tables under a TbcGrupoEconomico, with a default factor, a default markup and flags
 * for store handling. It lists its PrdTabelaPreco and PrdTabelaPrecoLoja rows in two collections
 * that the constructor sets to empty HashSets.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_TABELA_PRECO_GRUPO.
    /// </summary>
    public partial class PrdTabelaPrecoGrupo
    {
        public PrdTabelaPrecoGrupo()
        {
            PrdTabelaPrecoLojas = new HashSet<PrdTabelaPrecoLoja>();
            PrdTabelaPrecos = new HashSet<PrdTabelaPreco>();
        }

        public int IdGrupoTabPreco { get; set; }
        public string DescGrupoTabPreco { get; set; }
        /// <summary>
        /// FatorPrecoTabela and MarkupPadrao are plain decimals and the three flags are plain
        /// bools, so a new group starts at 0 and false.
        /// </summary>
        public decimal FatorPrecoTabela { get; set; }
        public bool GeraTabelaLoja { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        public bool Inativo { get; set; }
        public decimal MarkupPadrao { get; set; }
        public bool PermiteGestaoLoja { get; set; }

        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; }

        public virtual ICollection<PrdTabelaPrecoLoja> PrdTabelaPrecoLojas { get; set; }
        public virtual ICollection<PrdTabelaPreco> PrdTabelaPrecos { get; set; }
    }
}
