/*
 * Describes an assortment setup: coverage days, delivery dates, two sales periods, a projection
 * factor and many switches. It is tied to a TbcBandeiraRede and, optionally, to a filter and a
 * loja agrupamento. Its StkLojaSortimentoSku and StkLojaSortimentoFiltroSku rows hang from it.
 * StkLojaSortimentoFiltroLoja rows reach it through four different ids, so there are four
 * collections of that one type. The constructor starts all six collections empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_LOJA_SORTIMENTO.
    /// </summary>
    public partial class StkLojaSortimento
    {
        public StkLojaSortimento()
        {
            // The four StkLojaSortimentoFiltroLoja collections differ by which id on the filter
            // row refers here: IdLojaSortimento, IdLojaSortimentoIdeal, IdLojaSortimentoMaximo or
            // IdLojaSortimentoMinimo. A filter row whose ids point here more than once belongs to
            // several of these collections.
            StkLojaSortimentoFiltroLojaIdLojaSortimentoNavigations = new HashSet<StkLojaSortimentoFiltroLoja>();
            StkLojaSortimentoFiltroLojaIdLojaSortimentoIdealNavigations = new HashSet<StkLojaSortimentoFiltroLoja>();
            StkLojaSortimentoFiltroLojaIdLojaSortimentoMaximoNavigations = new HashSet<StkLojaSortimentoFiltroLoja>();
            StkLojaSortimentoFiltroLojaIdLojaSortimentoMinimoNavigations = new HashSet<StkLojaSortimentoFiltroLoja>();
            StkLojaSortimentoFiltroSkus = new HashSet<StkLojaSortimentoFiltroSku>();
            StkLojaSortimentoSkus = new HashSet<StkLojaSortimentoSku>();
        }

        public int IdLojaSortimento { get; set; }
        public int? CoberturaEmDias { get; set; }
        public int? CoberturaEmDiasPorLoja { get; set; }
        public DateTime? DataEntregaLimite { get; set; }
        public DateTime? DataEntregaOriginal { get; set; }
        public DateTime? DataEntregaPrevista { get; set; }
        public DateTime? DataUltimaGeracao { get; set; }
        public string DescLojaSortimento { get; set; }
        /// <summary>
        /// Both settings are stored as strings, not bools, so callers compare text and must handle
        /// null.
        /// </summary>
        public string DescartaPedidoAtrasado { get; set; }
        public string DescartaPedidoPosteriorPrazo { get; set; }
        public int? DiasAtraso { get; set; }
        public int? DiasParaEntrega { get; set; }
        /// <summary>
        /// Nullable decimal, so a null factor makes any lifted product null: 2.5m * null gives
        /// null.
        /// </summary>
        public decimal? FatorProjecao { get; set; }
        /// <summary>
        /// GerarSomenteProdutoVendido, IndicaSortimentoGenerico and PermiteAlteracaoManual are
        /// non-nullable bools, so each starts false on a new instance.
        /// </summary>
        public bool GerarSomenteProdutoVendido { get; set; }
        public int IdBandeiraRede { get; set; }
        /// <summary>
        /// The navigation property for this id is a TbcGrupoEconomico.
        /// </summary>
        public int? IdMelraviaFiltro { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdLojaAgrupamento { get; set; }
        public bool IndicaSortimentoGenerico { get; set; }
        public byte? LxLojaSortimentoMetodo { get; set; }
        public string Obs { get; set; }
        /// <summary>
        /// Each sales period is a pair of nullable dates that are stored independently, so either
        /// end can be null on its own.
        /// </summary>
        public DateTime? PeriodoVenda1Final { get; set; }
        public DateTime? PeriodoVenda1Inicial { get; set; }
        public DateTime? PeriodoVenda2Final { get; set; }
        public DateTime? PeriodoVenda2Inicial { get; set; }
        public bool PermiteAlteracaoManual { get; set; }
        /// <summary>
        /// SugereRemanejamento, SugereVenda, ValidaEstoqueMaximo and ValidaEstoqueMinimo are int?,
        /// unlike the bool flags above. They can hold null or any integer.
        /// </summary>
        public int? SugereRemanejamento { get; set; }
        public int? SugereVenda { get; set; }
        public int? ValidaEstoqueMaximo { get; set; }
        public int? ValidaEstoqueMinimo { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaFiltroNavigation { get; set; }
        public virtual LjvLojaAgrupamento IdLojaAgrupamentoNavigation { get; set; }

        public virtual ICollection<StkLojaSortimentoFiltroLoja> StkLojaSortimentoFiltroLojaIdLojaSortimentoNavigations { get; set; }
        public virtual ICollection<StkLojaSortimentoFiltroLoja> StkLojaSortimentoFiltroLojaIdLojaSortimentoIdealNavigations { get; set; }
        public virtual ICollection<StkLojaSortimentoFiltroLoja> StkLojaSortimentoFiltroLojaIdLojaSortimentoMaximoNavigations { get; set; }
        public virtual ICollection<StkLojaSortimentoFiltroLoja> StkLojaSortimentoFiltroLojaIdLojaSortimentoMinimoNavigations { get; set; }
        public virtual ICollection<StkLojaSortimentoFiltroSku> StkLojaSortimentoFiltroSkus { get; set; }
        public virtual ICollection<StkLojaSortimentoSku> StkLojaSortimentoSkus { get; set; }
    }
}
