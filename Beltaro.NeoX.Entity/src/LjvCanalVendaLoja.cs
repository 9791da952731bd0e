/*
 * A store sales channel with a description, an inactive flag, an origin code and a status. It
 * collects the authorization rows that enable it per group and store.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    public class LjvCanalVendaLoja
    {
        public LjvCanalVendaLoja()
        {
            // Starting the collection empty lets authorizations be added without a null check.
            LjvCanalVendaLojaAutorizacaos = new HashSet<LjvCanalVendaLojaAutorizacao>();
        }

        #region Campos
        public int IdBeltaro { get; set; }
        public int IdCanalVendaLoja { get; set; }
        public string DescCanalVenda { get; set; }
        public bool Inativo { get; set; }
        /// <summary>
        /// CodOrigemVendaLoja and Status are plain numbers with no lookup navigation in this class.
        /// </summary>
        public int CodOrigemVendaLoja { get; set; }
        public short Status { get; set; }
        #endregion

        
        #pragma warning disable CS1591
        public virtual ICollection<LjvCanalVendaLojaAutorizacao> LjvCanalVendaLojaAutorizacaos { get; set; }
        #pragma warning restore CS1591
    }
}
