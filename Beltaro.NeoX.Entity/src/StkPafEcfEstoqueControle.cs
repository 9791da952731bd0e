/*
 * Heads a stock control record for a filial and a reference date. It holds totals for quantity,
 * acquisitions and ICMS values, and its item lines sit in StkPafEcfEstoqueControleItens.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_PAF_ECF_ESTOQUE_CONTROLE.
    /// </summary>
    public partial class StkPafEcfEstoqueControle
    {
        public StkPafEcfEstoqueControle()
        {
            // The item collection starts empty. Items link back through their
            // IdStkPafEcfEstoqueControle.
            StkPafEcfEstoqueControleItens = new HashSet<StkPafEcfEstoqueControleIten>();
        }

        public int IdStkPafEcfEstoqueControle { get; set; }
        public DateTime? DataReferencia { get; set; }
        public int IdFilialPfj { get; set; }
        /// <summary>
        /// The navigation property for this id is a TbcGrupoEconomico.
        /// </summary>
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// IndicaEstoqueVazio is a plain bool stored apart from QtdeEstoque. Nothing in the class
        /// ties the flag to a zero quantity, so the two are set independently.
        /// </summary>
        public bool IndicaEstoqueVazio { get; set; }
        public byte? LxStatusControle { get; set; }
        public decimal? QtdeEstoque { get; set; }
        public decimal? QtdeEstoqueAdquirido { get; set; }
        public decimal? ValorAquisicoes { get; set; }
        public decimal? ValorBaseIcmsst { get; set; }
        public decimal? ValorIcms { get; set; }
        public decimal? ValorIcmsst { get; set; }

        public virtual TbcFilial IdFilialPfjNavigation { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; }

        public virtual ICollection<StkPafEcfEstoqueControleIten> StkPafEcfEstoqueControleItens { get; set; }
    }
}
