/*
 * Pairs a TcsAtributo with a TcsAtributoDefinicao through two int ids and their references; it
 * holds no value of its own.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_TABELA_MEDIDA.
    /// </summary>
    public partial class PrdTabelaMedidum
    {
        public int IdTabelaMedidaAtributo { get; set; }
        public int IdAtributoDefinicao { get; set; }
        public int IdBeltaro { get; set; }

        public virtual TcsAtributoDefinicao IdAtributoDefinicaoNavigation { get; set; }
        /// <summary>
        /// The reference for IdTabelaMedidaAtributo is typed TcsAtributo.
        /// </summary>
        public virtual TcsAtributo IdTabelaMedidaAtributoNavigation { get; set; }
    }
}
