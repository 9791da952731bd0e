/*
 * One item line of a StkPafEcfEstoqueControle. It holds the SKU code, description, GTIN and fiscal
 * codes as strings, plus item-level versions of the header's quantity and value fields.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_PAF_ECF_ESTOQUE_CONTROLE_ITENS.
    /// </summary>
    public partial class StkPafEcfEstoqueControleIten
    {
        public int IdStkPafEcfEstoqueControleItens { get; set; }
        /// <summary>
        /// Aliquota is the only non-nullable decimal here, so it reads 0 when unset, while the
        /// other amounts may be null.
        /// </summary>
        public decimal Aliquota { get; set; }
        public string CodCest { get; set; }
        public string CodClassifFiscal { get; set; }
        public string CodSku { get; set; }
        public string DescSku { get; set; }
        public string Gtin { get; set; }
        /// <summary>
        /// Nullable, so an item line can hold no header id.
        /// </summary>
        public int? IdStkPafEcfEstoqueControle { get; set; }
        /// <summary>
        /// Two plain bool flags, both false on a new instance.
        /// </summary>
        public bool IndicaArredondamentoValorUnitario { get; set; }
        public bool IndicaMarcaPropria { get; set; }
        public decimal? QtdeEstoqueAdquiridoItem { get; set; }
        public decimal? QtdeEstoqueItem { get; set; }
        public string SimboloUnidade { get; set; }
        public string SituacaoTributaria { get; set; }
        public decimal? ValorAquisicoesItem { get; set; }
        public decimal? ValorBaseIcmsstItem { get; set; }
        public decimal? ValorIcmsItem { get; set; }
        public decimal? ValorIcmsstItem { get; set; }
        /// <summary>
        /// ValorUnitario is nullable. Multiplying it by a quantity with lifted operators gives null
        /// if either value is null, so 2m * null is null.
        /// </summary>
        public decimal? ValorUnitario { get; set; }

        public virtual StkPafEcfEstoqueControle IdStkPafEcfEstoqueControleNavigation { get; set; }
    }
}
