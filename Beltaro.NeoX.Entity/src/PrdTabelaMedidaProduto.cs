/*
 * Stores one measurement value for one attribute of a PrdMedidaProduto, with references to
 * TcsAtributo and PrdMedidaProduto.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_TABELA_MEDIDA_PRODUTO.
    /// </summary>
    public partial class PrdTabelaMedidaProduto
    {
        public int IdTabelaMedidaAtributo { get; set; }
        public int IdAtributo { get; set; }
        public int IdBeltaro { get; set; }
        public int IdMedidaProduto { get; set; }
        /// <summary>
        /// A non-nullable decimal, so an unset value reads 0.
        /// </summary>
        public decimal ValorMedida { get; set; }

        public virtual TcsAtributo IdAtributoNavigation { get; set; }
        public virtual PrdMedidaProduto IdMedidaProdutoNavigation { get; set; }
    }
}
