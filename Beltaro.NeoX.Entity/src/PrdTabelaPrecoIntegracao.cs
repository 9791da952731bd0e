/*
 * Ties a price table to a TcsSistemaIntegracao with an inactive flag; both ids are nullable, so a
 * row can name either, both or neither.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_TABELA_PRECO_INTEGRACAO.
    /// </summary>
    public partial class PrdTabelaPrecoIntegracao
    {
        public int IdTabelaPrecoIntegracao { get; set; }
        public int? IdSistemaIntegracao { get; set; }
        public int? IdTabPreco { get; set; }
        public bool Inativo { get; set; }

        public virtual PrdTabelaPreco IdPrdTabelaPrecoNavigation { get; set; }
        public virtual TcsSistemaIntegracao IdTcsSistemaIntegracaoNavigation { get; set; }
    }
}
