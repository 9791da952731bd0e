/*
 * Stores an attribute value as a string, with a byte LxTipoValor alongside, attached to an
 * optional LjvAtendimento.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ATENDIMENTO_ATRIBUTO.
    /// </summary>
    public partial class LjvAtendimentoAtributo
    {
        public long IdAtendimentoAtributo { get; set; }
        public long? IdAtendimento { get; set; }
        public int IdBeltaro { get; set; }
        public byte LxTipoValor { get; set; }
        /// <summary>
        /// Held as text whatever LxTipoValor says; this class does no conversion.
        /// </summary>
        public string ValorAtributo { get; set; }

        public virtual LjvAtendimento IdAtendimentoNavigation { get; set; }
    }
}
