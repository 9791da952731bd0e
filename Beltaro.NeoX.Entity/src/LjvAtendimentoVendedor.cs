/*
 * One seller on an order, with an optional commission base and commission value. It points to the
 * order and to the seller. It also collects the item-seller link rows that assign individual items
 * to this entry.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    public class LjvAtendimentoVendedor
    {
        /// <summary>
        /// Starting the collection as an empty HashSet lets callers add item links without a null
        /// check.
        /// </summary>
        public LjvAtendimentoVendedor()
        {
            LjvAtendimentoItemVendedores = new HashSet<LjvAtendimentoItemVendedor>();
        }

        #region Campos
        public int IdBeltaro { get; set; }
        public int IdVendedor { get; set; }
        public decimal? BaseComissao { get; set; }
        public decimal? ValorComissao { get; set; }
        public long IdAtendimento { get; set; }
        public long IdAtendimentoVendedor { get; set; }
        #endregion

        

        /// <summary>
        /// This navigation is named LjvIdAtendimento but holds the order object, which
        /// IdAtendimento keys.
        /// </summary>
        public virtual LjvAtendimento LjvIdAtendimento { get; set; }
        #pragma warning disable CS1591
        public virtual LjvVendedor LjvVendedor { get; set; }
        #pragma warning restore CS1591
    
        #pragma warning disable CS1591
        public virtual ICollection<LjvAtendimentoItemVendedor> LjvAtendimentoItemVendedores { get; set; }
        #pragma warning restore CS1591
    }
}
