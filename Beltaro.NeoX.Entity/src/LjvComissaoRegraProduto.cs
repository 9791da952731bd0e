/*
 * Holds one rule row naming products through an optional PrdArtigo, up to four TcsAtributo rows
 * and a PrdSkuProduto, optionally limited to an LjvLoja and an LjvVendedor. It carries
 * PorcentagemPremio and ValorPremio and refers to an LjvComissaoRegra or LjvComissaoRegraBase,
 * with LjvComissaoPeriodoDetalhe rows pointing back.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_COMISSAO_REGRA_PRODUTO.
    /// </summary>
    public partial class LjvComissaoRegraProduto
    {
        public LjvComissaoRegraProduto()
        {
            LjvComissaoPeriodoDetalhes = new HashSet<LjvComissaoPeriodoDetalhe>();
        }

        public int IdComissaoRegraProduto { get; set; }
        public DateTime DataAtivacao { get; set; }
        public DateTime? DataDesativacao { get; set; }
        public string DescRegraProduto { get; set; }
        /// <summary>
        /// IdArtigo, IdAtributo1 to IdAtributo4, IdSku, IdLoja and IdVendedor are each nullable
        /// with their own navigation, so any subset can be set. The four attribute links are
        /// independent TcsAtributo references.
        /// </summary>
        public int? IdArtigo { get; set; }
        public int? IdAtributo1 { get; set; }
        public int? IdAtributo2 { get; set; }
        public int? IdAtributo3 { get; set; }
        public int? IdAtributo4 { get; set; }
        public int? IdComissaoRegra { get; set; }
        public int? IdComissaoRegraVendedor { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdLoja { get; set; }
        public int? IdSku { get; set; }
        public int? IdVendedor { get; set; }
        public byte LxFuncaoVendedor { get; set; }
        /// <summary>
        /// PorcentagemPremio is nullable while ValorPremio is required, so a new row has a
        /// ValorPremio of 0 and no percentage.
        /// </summary>
        public decimal? PorcentagemPremio { get; set; }
        public decimal ValorPremio { get; set; }

        public virtual PrdArtigo IdArtigoNavigation { get; set; }
        public virtual TcsAtributo IdAtributo1Navigation { get; set; }
        public virtual TcsAtributo IdAtributo2Navigation { get; set; }
        public virtual TcsAtributo IdAtributo3Navigation { get; set; }
        public virtual TcsAtributo IdAtributo4Navigation { get; set; }
        public virtual LjvComissaoRegra IdComissaoRegraNavigation { get; set; }
        public virtual LjvComissaoRegraBase IdComissaoRegraVendedorNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuNavigation { get; set; }
        public virtual LjvVendedor IdVendedorNavigation { get; set; }

        public virtual ICollection<LjvComissaoPeriodoDetalhe> LjvComissaoPeriodoDetalhes { get; set; }
    }
}
