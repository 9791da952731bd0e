/*
 * Holds a fiscal rule identified by the HashRegraFiscal string, with an Inativo flag. Its tax
 * entries and SKU assignments sit in two collections that the constructor starts empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_REGRA_FISCAL.
    /// </summary>
    public partial class LjvRegraFiscal
    {
        public LjvRegraFiscal()
        {
            LjvRegraFiscalImpostos = new HashSet<LjvRegraFiscalImposto>();
            LjvRegraFiscalSkus = new HashSet<LjvRegraFiscalSku>();
        }

        public int IdRegraFiscal { get; set; }
        /// <summary>
        /// HashRegraFiscal is a plain string, so in-memory C# comparisons of it are ordinal and
        /// case-sensitive.
        /// </summary>
        public string HashRegraFiscal { get; set; }
        public int IdBeltaro { get; set; }
        public bool Inativo { get; set; }

        public virtual ICollection<LjvRegraFiscalImposto> LjvRegraFiscalImpostos { get; set; }
        public virtual ICollection<LjvRegraFiscalSku> LjvRegraFiscalSkus { get; set; }
    }
}
