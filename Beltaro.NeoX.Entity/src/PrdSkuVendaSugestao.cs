/*
 * Links a sold SKU to a suggested SKU or artigo, with five fixed-variant flags, an order and a
 * relation kind. Both SKU ids resolve to PrdSkuProduto, which lists the row in two collections,
 * one per reference.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_SKU_VENDA_SUGESTAO.
    /// </summary>
    public partial class PrdSkuVendaSugestao
    {
        public int IdSkuVendaSugestao { get; set; }
        public int? IdArtigoSugerido { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// Only the sold SKU id is required; the suggested SKU and artigo ids are both nullable, so
        /// a row may name either, both or neither.
        /// </summary>
        public int? IdSkuSugerido { get; set; }
        public int IdSkuVenda { get; set; }
        public bool IndicaVarianteFixa01 { get; set; }
        public bool IndicaVarianteFixa02 { get; set; }
        public bool IndicaVarianteFixa03 { get; set; }
        public bool IndicaVarianteFixa04 { get; set; }
        public bool IndicaVarianteFixa05 { get; set; }
        public int? ItemSugestao { get; set; }
        public byte? LxTipoRelacao { get; set; }
        public int? OrdemSku { get; set; }
        public bool PermiteSugestaoInversa { get; set; }

        public virtual PrdArtigo IdArtigoSugeridoNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuSugeridoNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuVendaNavigation { get; set; }
    }
}
