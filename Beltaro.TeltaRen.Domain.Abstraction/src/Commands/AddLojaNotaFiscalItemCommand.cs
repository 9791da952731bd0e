/*
 * Describes one line nested in AddLojaNotaFiscalCommand.LojaNotaFiscalItens, with its own nested
 * list of AddLojaNotaFiscalImpostoCommand entries. The class has no behaviour, and every field
 * stays at its C# default until a caller sets it.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddLojaNotaFiscalItemCommand
    {
        /// <summary>
        /// A short holds only -32768 to 32767, which bounds how many items this field can number.
        /// </summary>
        public short ItemNfe { get; set; }
        /// <summary>
        /// An int cannot hold a fractional quantity, even though the header's QtdeTotal is a
        /// decimal.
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
        /// Not initialized, so this is null until a caller assigns a collection. Check for null
        /// before adding to it or iterating it.
        /// </summary>
        public virtual ICollection<AddLojaNotaFiscalImpostoCommand> LojaNotaFiscalImpostos { get; set; }
    }
}
