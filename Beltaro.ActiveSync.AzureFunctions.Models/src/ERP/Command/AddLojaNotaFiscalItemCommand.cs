/*
 * Describes one invoice line: item number, whole-unit quantity, barcode, price, fiscal codes,
 * description, apportioned freight, insurance and charges, and its taxes in
 * LojaNotaFiscalImpostos. AddLojaNotaFiscalCommandBase holds a collection of these lines.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddLojaNotaFiscalItemCommand
    {
        public short ItemNfe { get; set; }

        /// <summary>
        /// An int, so a fractional quantity cannot be expressed on a line.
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

        public string ObsItem { get; set; }

        public decimal? ValorEncargos { get; set; }

        public decimal? ValorDescontos { get; set; }

        public decimal? ValorRateioFrete { get; set; }

        public decimal? ValorRateioSeguro { get; set; }

        public decimal? ValorAproxImpostos { get; set; }

        public decimal? PorcentagemItemRateio { get; set; }

        /// <summary>
        /// Not initialized; it is null until assigned, so a line sent without taxes arrives as null
        /// rather than as an empty collection.
        /// </summary>
        public virtual ICollection<AddLojaNotaFiscalImpostoCommand> LojaNotaFiscalImpostos { get; set; }
    }
}
