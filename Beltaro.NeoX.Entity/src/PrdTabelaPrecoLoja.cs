/*
 * Assigns a store to an optional PrdTabelaPrecoGrupo with an optional inclusion date. The store id
 * is required, and PrdTabelaPrecoGrupo lists these rows in PrdTabelaPrecoLojas.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_TABELA_PRECO_LOJA.
    /// </summary>
    public partial class PrdTabelaPrecoLoja
    {
        public int IdPrdTabelaPrecoLoja { get; set; }
        public DateTime? DataInclusao { get; set; }
        public int? IdGrupoTabPreco { get; set; }
        public int IdBeltaro { get; set; }
        public int IdLoja { get; set; }

        public virtual PrdTabelaPrecoGrupo IdGrupoTabPrecoNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }
    }
}
