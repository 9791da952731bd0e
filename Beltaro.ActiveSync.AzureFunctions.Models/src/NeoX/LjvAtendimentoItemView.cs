/*
 * One line of a sale: identifiers, sequence, quantity, prices, discounts and surcharge shares,
 * cancellation flags, fiscal codes, freight values and fulfillment data. The product comes through
 * PrdSkuProduto, the taxes and sellers through lists, and an exchange origin through
 * LojaVendaTrocaOrigem. Monetary values are nullable decimals, so an absent amount reads null
 * instead of zero.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.DicionarioDominio;
using System.Collections.Generic;

#nullable disable

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvAtendimentoItemView
    {
        public int IdBeltaro { get; set; }
        public long IdAtendimento { get; set; }
        public long IdAtendimentoItem { get; set; }
        public int? IdSku { get; set; }
        public decimal? ValorItem { get; set; }
        public decimal? DescontoItem { get; set; }
        public decimal? ValorDescontoSubtotalRateio { get; set; }
        public decimal? ValorAcrescimoSubtotalRateio { get; set; }
        /// <summary>
        /// Position of the item inside the sale, held as a short, so it tops out at 32767.
        /// </summary>
        public short SeqItem { get; set; }
        /// <summary>
        /// Non-nullable, unlike the monetary fields: an unset quantity reads 0.
        /// </summary>
        public decimal QtdeItem { get; set; }
        /// <summary>
        /// Two separate cancellation flags; this one and ItemCanceladoEcf can be set independently.
        /// </summary>
        public bool ItemCancelado { get; set; }
        public bool ItemCanceladoEcf { get; set; }
        public decimal? PrecoBrutoItem { get; set; }
        public string CodigoBarra { get; set; }
        public decimal? CustoMedio { get; set; }
        public LxTipoItem LxTipoItem { get; set; }
        public PrdSkuProdutoView PrdSkuProduto { get; set; }
        /// <summary>
        /// Neither list is initialized here; both stay null until something fills them.
        /// </summary>
        public List<LjvAtendimentoImpostoView> LjvAtendimentoImpostos { get; set; }
        public List<LjvAtendimentoItemVendedorView> LjvAtendimentoItemVendedores { get; set; }
        public decimal? PorcentagemItemRateio { get; set; }
        public decimal? ValorFrete { get; set; }
        public string CodClassifFiscal { get; set; }
        public string CodCfop { get; set; }
        public string ChaveFulfillment { get; set; }
        public decimal? ValorFreteFulfillment { get; set; }
        public LojaVendaTrocaOrigemView LojaVendaTrocaOrigem { get; set; }
        public decimal? PrecoUnitario { get; set; }
        /// <summary>
        /// ValorAproxImpostos and VlrAproxImpostos are two distinct properties, each set on its
        /// own.
        /// </summary>
        public decimal? ValorAproxImpostos { get; set; }
        public string TributIcms { get; set; }
        public decimal? VlrAproxImpostos { get; set; }
        public decimal? ValorRateioFrete { get; set; }
    }
}
