/*
 * Describes one filter line of an assortment. It can point at an artigo, an atributo or a SKU, all
 * nullable, and carries an operator code, an exclusion flag, a position and ideal, maximum and
 * minimum quantities.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_LOJA_SORTIMENTO_FILTRO_SKU.
    /// </summary>
    public partial class StkLojaSortimentoFiltroSku
    {
        public int IdLojaSortimentoFiltroSku { get; set; }
        public int? IdArtigo { get; set; }
        public int? IdAtributo { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdLojaSortimento { get; set; }
        public int? IdSku { get; set; }
        /// <summary>
        /// A non-nullable bool, so IndicaExclusao starts false on a new instance.
        /// </summary>
        public bool IndicaExclusao { get; set; }
        public byte? LxOperador { get; set; }
        /// <summary>
        /// OrdemFiltro is a non-nullable int, so it reads 0 when unset. Nothing in the class stops
        /// two filters from sharing the same value.
        /// </summary>
        public int OrdemFiltro { get; set; }
        public decimal? QtdeIdeal { get; set; }
        public decimal? QtdeMaximo { get; set; }
        public decimal? QtdeMinimo { get; set; }

        public virtual PrdArtigo IdArtigoNavigation { get; set; }
        public virtual TcsAtributo IdAtributoNavigation { get; set; }
        public virtual StkLojaSortimento IdLojaSortimentoNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuNavigation { get; set; }
    }
}
