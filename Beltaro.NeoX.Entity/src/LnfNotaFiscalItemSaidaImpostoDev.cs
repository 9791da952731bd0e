/*
 * Holds a separate set of values per IdImposto for an LnfNotaFiscalItemSaida. These rows sit in
 * their own collection on the item, apart from the LnfNotaFiscalItemSaidaImposto rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO_DEV.
    /// </summary>
    public partial class LnfNotaFiscalItemSaidaImpostoDev
    {
        public int IdNotaFiscalItemSaidaImpostoDev { get; set; }
        public decimal? Aliquota { get; set; }
        public string CodSituacaoTributaria { get; set; }
        public short IdImposto { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// A required long, unlike the nullable item key on LnfNotaFiscalItemSaidaImposto.
        /// </summary>
        public long IdNotaFiscalItemSaida { get; set; }
        public decimal? ValorBaseImposto { get; set; }
        public decimal? ValorImposto { get; set; }

        public virtual LcfImposto IdImpostoNavigation { get; set; }
        public virtual LnfNotaFiscalItemSaida IdNotaFiscalItemSaidaNavigation { get; set; }
    }
}
