/*
 * Holds one address row as plain strings, linked to its parent LjvAtendimentoEntrega by the
 * nullable IdAtendimentoEntrega.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ATENDIMENTO_ENTREGA_ENDERECO.
    /// </summary>
    public partial class LjvAtendimentoEntregaEndereco
    {
        public long IdAtendimentoEntregaEndereco { get; set; }
        /// <summary>
        /// Cep, CodigoIbge, Uf and the other address fields are strings with no format or length
        /// check here, so any text, empty or null, is stored as given.
        /// </summary>
        public string Bairro { get; set; }
        public string Cep { get; set; }
        public string Cidade { get; set; }
        public string CodigoIbge { get; set; }
        public string Complemento { get; set; }
        public long? IdAtendimentoEntrega { get; set; }
        public int IdBeltaro { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Pais { get; set; }
        public string Uf { get; set; }

        public virtual LjvAtendimentoEntrega IdAtendimentoEntregaNavigation { get; set; }
    }
}
