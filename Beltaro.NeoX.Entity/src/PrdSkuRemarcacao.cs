/*
 * Records a price change for an artigo and an optional SKU within an optional PrdRemarcacao,
 * keeping each new price next to its previous value. PrdSkuPreco rows refer to it in two ways and
 * PrdSkuPrecoHistorico in one. The constructor gives each of those three collections an empty
 * HashSet.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_SKU_REMARCACAO.
    /// </summary>
    public partial class PrdSkuRemarcacao
    {
        public PrdSkuRemarcacao()
        {
            PrdSkuPrecoHistoricos = new HashSet<PrdSkuPrecoHistorico>();
            PrdSkuPrecoIdPrdSkuRemarcacaoNavigations = new HashSet<PrdSkuPreco>();
            PrdSkuPrecoIdSkuRemarcacaoAntNavigations = new HashSet<PrdSkuPreco>();
        }

        public int IdPrdSkuRemarcacao { get; set; }
        public bool BloqTabelaPreco { get; set; }
        /// <summary>
        /// FatorPrecoTabela is required here, although PrdSkuPreco holds it as decimal?, so copying
        /// a null factor from there into this type needs a chosen default.
        /// </summary>
        public decimal FatorPrecoTabela { get; set; }
        public int IdArtigo { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdRemarcacao { get; set; }
        public int? IdSku { get; set; }
        public int? IdSkuMenor { get; set; }
        /// <summary>
        /// Each price sits with its earlier value: Preco with PrecoAnterior and PrecoOriginal with
        /// PrecoOriginalAnterior, and all four are nullable.
        /// </summary>
        public decimal? Preco { get; set; }
        public decimal? PrecoAnterior { get; set; }
        public decimal? PrecoOriginal { get; set; }
        public decimal? PrecoOriginalAnterior { get; set; }
        public decimal? LimiteDesconto { get; set; }
        public decimal Markup { get; set; }

        public virtual PrdArtigo IdArtigoNavigation { get; set; }
        public virtual PrdRemarcacao IdRemarcacaoNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuMenorNavigation { get; set; }

        public virtual ICollection<PrdSkuPrecoHistorico> PrdSkuPrecoHistoricos { get; set; }
        public virtual ICollection<PrdSkuPreco> PrdSkuPrecoIdPrdSkuRemarcacaoNavigations { get; set; }
        public virtual ICollection<PrdSkuPreco> PrdSkuPrecoIdSkuRemarcacaoAntNavigations { get; set; }
    }
}
