/*
 * A sales channel with a code and a description. It collects the stores, article links, catalog
 * links and markdowns that refer to it.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    public class LjvCanalVendum
    {
        /// <summary>
        /// All four collections start as empty HashSets so related rows can be added without a null
        /// check.
        /// </summary>
        public LjvCanalVendum()
        {
            LjvLojas = new HashSet<LjvLoja>();
            PrdArtigoCanalVenda = new HashSet<PrdArtigoCanalVendum>();
            PrdCatalogoCanalVenda = new HashSet<PrdCatalogoCanalVendum>();
            PrdRemarcacaos = new HashSet<PrdRemarcacao>();
        }

        #region Campos
        public int IdBeltaro { get; set; }
        public int IdLjvCanalVenda { get; set; }
        public string CodCanalVenda { get; set; }
        public string DescCanalVenda { get; set; }
        #endregion

        
        #pragma warning disable CS1591
        public virtual ICollection<LjvLoja> LjvLojas { get; set; }
        #pragma warning restore CS1591
    
        #pragma warning disable CS1591
        public virtual ICollection<PrdArtigoCanalVendum> PrdArtigoCanalVenda { get; set; }
        #pragma warning restore CS1591
    
        #pragma warning disable CS1591
        public virtual ICollection<PrdCatalogoCanalVendum> PrdCatalogoCanalVenda { get; set; }
        #pragma warning restore CS1591
    
        #pragma warning disable CS1591
        public virtual ICollection<PrdRemarcacao> PrdRemarcacaos { get; set; }
        #pragma warning restore CS1591
    }
}
