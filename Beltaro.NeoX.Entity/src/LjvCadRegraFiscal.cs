/*
 * A fiscal rule record: a tax with its rate, status code, base modality, taxable unit and factor,
 * added margin, base reduction and legal text. Every tax field is nullable, so a rule may leave
 * any of them unset. The rule points to the matching lookup rows and collects the rule-tax rows
 * that use it.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    public class LjvCadRegraFiscal
    {
        public LjvCadRegraFiscal()
        {
            // Starting the collection as an empty HashSet lets callers add items without a null
            // check.
            LjvRegraFiscalImpostos = new HashSet<LjvRegraFiscalImposto>();
        }

        #region Campos
        public int IdBeltaro { get; set; }
        public int IdCadRegraFiscal { get; set; }
        public short? IdImposto { get; set; }
        public decimal? TaxaImposto { get; set; }
        public short? IdImpostoCst { get; set; }
        public short? IdImpostoModalidadeBase { get; set; }
        public short? IdUnidadeTributavel { get; set; }
        public decimal? FatorUnidadeTributavel { get; set; }
        public decimal? PorcMargemAgregada { get; set; }
        public decimal? PorcReducaoBase { get; set; }
        public string TextoLegalComplementarNf { get; set; }
        /// <summary>
        /// Unlike the other ids in this class, ExIdImpostoRegra has no navigation property, so only
        /// the raw number is available here.
        /// </summary>
        public long? ExIdImpostoRegra { get; set; }
        #endregion

        

        /// <summary>
        /// Each of these four references matches one of the nullable ids above. When that id is
        /// null, the reference has nothing to load.
        /// </summary>
        public virtual LcfImpostoCst IdImpostoCstNavigation { get; set; }
        public virtual LcfImpostoModalidadeBase IdImpostoModalidadeBaseNavigation { get; set; }
        public virtual LcfImposto IdImpostoNavigation { get; set; }
        public virtual TbcUnidadeMedida IdUnidadeTributavelNavigation { get; set; }
    
        #pragma warning disable CS1591
        public virtual ICollection<LjvRegraFiscalImposto> LjvRegraFiscalImpostos { get; set; }
        #pragma warning restore CS1591
    }
}
