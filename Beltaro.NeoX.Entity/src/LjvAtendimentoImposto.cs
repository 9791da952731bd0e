/*
 * Holds one row under an LjvAtendimentoItem, reached through the nullable IdAtendimentoItem. It
 * names an LcfImposto, an LcfImpostoCst and an LcfImpostoModalidadeBase by required short ids,
 * each with a navigation property, plus BaseImposto, TaxaImposto and ValorImposto.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ATENDIMENTO_IMPOSTO.
    /// </summary>
    public partial class LjvAtendimentoImposto
    {
        public long IdAtendimentoImposto { get; set; }
        /// <summary>
        /// BaseImposto, TaxaImposto and ValorImposto are nullable, and nothing here computes one
        /// from the others, so a row can carry any combination of them.
        /// </summary>
        public decimal? BaseImposto { get; set; }
        /// <summary>
        /// ExIdImpostoRegra is stored without a navigation property.
        /// </summary>
        public long? ExIdImpostoRegra { get; set; }
        public decimal FatorConversao { get; set; }
        public long? IdAtendimentoItem { get; set; }
        public short IdImposto { get; set; }
        public short IdImpostoCst { get; set; }
        public short IdImpostoModalidadeBase { get; set; }
        public int IdBeltaro { get; set; }
        public short? IdUnidadeMedida { get; set; }
        public string LegendaFiscal { get; set; }
        public decimal PorcMargemAgregada { get; set; }
        public decimal PorcReducaoBase { get; set; }
        public decimal? TaxaImposto { get; set; }
        public string TextoLegalComplementarNf { get; set; }
        public decimal? ValorImposto { get; set; }

        public virtual LjvAtendimentoItem LjvAtendimentoItem { get; set; }
        public virtual LcfImposto LcfImposto { get; set; }
        public virtual LcfImpostoCst LcfImpostoCst { get; set; }
        public virtual LcfImpostoModalidadeBase LcfImpostoModalidadeBase { get; set; }
        public virtual TbcUnidadeMedida TbcUnidadeMedida { get; set; }
    }
}
