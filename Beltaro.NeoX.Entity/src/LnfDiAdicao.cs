/*
 * Models one addition within an import declaration. It points up to an LnfDiDeclaracaoImportacao,
 * across to an LcfClassificacaoFiscal and an optional TbcPfj, and down to tax and item collections
 * that the constructor creates empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_DI_ADICAO.
    /// </summary>
    public partial class LnfDiAdicao
    {
        public LnfDiAdicao()
        {
            LnfDiAdicaoImpostos = new HashSet<LnfDiAdicaoImposto>();
            LnfDiAdicaoItems = new HashSet<LnfDiAdicaoItem>();
        }

        public int IdDiAdicao { get; set; }
        public short IdClassifFiscal { get; set; }
        /// <summary>
        /// IdDeclaracaoImportacao is nullable, so an addition can exist without a parent
        /// declaration; IdClassifFiscal, by contrast, is a required short.
        /// </summary>
        public int? IdDeclaracaoImportacao { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdPfjFabricante { get; set; }
        public short NumeroAdicao { get; set; }
        /// <summary>
        /// Every monetary column here is a nullable decimal, so code that sums them must decide how
        /// to treat null, for example by coalescing to 0.
        /// </summary>
        public decimal? ValorAduaneiro { get; set; }
        public decimal? ValorDescontoItemDi { get; set; }
        public decimal? ValorDespesaAduaneira { get; set; }
        public decimal? ValorFob { get; set; }
        public decimal? ValorTaxaSiscomex { get; set; }

        public virtual LcfClassificacaoFiscal IdClassifFiscalNavigation { get; set; }
        public virtual LnfDiDeclaracaoImportacao IdDeclaracaoImportacaoNavigation { get; set; }
        public virtual TbcPfj IdPfjFabricanteNavigation { get; set; }

        public virtual ICollection<LnfDiAdicaoImposto> LnfDiAdicaoImpostos { get; set; }
        public virtual ICollection<LnfDiAdicaoItem> LnfDiAdicaoItems { get; set; }
    }
}
