/*
 * Holds one LojaNotaFiscalItens entry with its own LojaNotaFiscalImpostos list. All members are
 * plain settable values, and nothing computes one from another.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class LojaNotaFiscalItemCommand
    {
        public short ItemNfe { get; set; }
        /// <summary>
        /// An int, so only whole quantities fit, while PrecoUnitario and the value fields are
        /// decimals.
        /// </summary>
        public int QtdeItem { get; set; }
        public string CodigoBarra { get; set; }
        public decimal PrecoUnitario { get; set; }
        public decimal? DescontoItem { get; set; }
        public decimal? PesoLiquido { get; set; }
        public string TributIcms { get; set; }
        public string CodigoFiscalOperacao { get; set; }
        public string ClassificacaoFiscal { get; set; }
        public string CodigoItem { get; set; }
        public string DescricaoItem { get; set; }
        public decimal? ValorFrete { get; set; }
        public decimal? ValorSeguro { get; set; }
        public string? ObsItem { get; set; }
        public decimal? ValorEncargos { get; set; }
        public decimal? ValorDescontos { get; set; }
        public decimal? ValorRateioFrete { get; set; }
        public decimal? ValorRateioSeguro { get; set; }
        public decimal? ValorAproxImpostos { get; set; }
        public decimal? PorcentagemItemRateio { get; set; }
        /// <summary>
        /// Stored as given: QtdeItem 3 and PrecoUnitario 10.00 do not set this to 30.00.
        /// </summary>
        public decimal? ValorItem { get; set; }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public virtual List<LojaNotaFiscalImpostoCommand> LojaNotaFiscalImpostos { get; set; }
    }
}
