/*
 * Holds one price for a SKU under a price table and filial, optionally for a store, with a start
 * date, an optional end date, markup and a discount limit. It carries two PrdSkuProduto references
 * and two PrdSkuRemarcacao references, and each referenced type keeps a separate collection for
 * each reference.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_SKU_PRECO.
    /// </summary>
    public partial class PrdSkuPreco
    {
        public int IdSkuPreco { get; set; }
        public bool BloqTabelaPreco { get; set; }
        /// <summary>
        /// The end date is nullable while the start is not, so a row always has a start
        /// (DateTime.MinValue if never set) but may have no end.
        /// </summary>
        public DateTime? DataFimVigencia { get; set; }
        public DateTime DataIniVigencia { get; set; }
        public decimal? FatorPrecoTabela { get; set; }
        public int IdArtigo { get; set; }
        public int IdFilialPfj { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdLoja { get; set; }
        /// <summary>
        /// Two ids point at PrdSkuRemarcacao, through IdPrdSkuRemarcacaoNavigation and
        /// IdSkuRemarcacaoAntNavigation below; PrdSkuRemarcacao has a collection named after each.
        /// </summary>
        public int? IdPrdSkuRemarcacao { get; set; }
        public int? IdSku { get; set; }
        public int? IdSkuMenor { get; set; }
        public int? IdSkuRemarcacaoAnt { get; set; }
        public int IdTabPreco { get; set; }
        public bool Inativo { get; set; }
        public decimal LimiteDesconto { get; set; }
        /// <summary>
        /// Declared as byte, so values range from 0 to 255.
        /// </summary>
        public byte LxTipoRemarcacao { get; set; }
        public decimal Markup { get; set; }
        public decimal Preco { get; set; }
        public decimal PrecoOriginal { get; set; }

        public virtual PrdArtigo IdArtigoNavigation { get; set; }
        public virtual TbcFilial IdFilialPfjNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }
        public virtual PrdSkuRemarcacao IdPrdSkuRemarcacaoNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuMenorNavigation { get; set; }
        public virtual PrdSkuRemarcacao IdSkuRemarcacaoAntNavigation { get; set; }
        public virtual PrdTabelaPreco IdTabPrecoNavigation { get; set; }
    }
}
