/*
 * Holds one sold line. CodigoBarra starts as an empty string. The optional VendaTrocaOMS and
 * VendaTrocaOrigem objects stay null unless a caller sets them.
 */
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddLojaVendaProdutoCommand
    {
        public int Item { get; set; }
        public string CodigoBarra { get; set; } = string.Empty;
        public int Qtde { get; set; }
        public decimal PrecoLiquido { get; set; }
        public decimal DescontoItem { get; set; }
        public int QtdeCancelada { get; set; }
        public decimal? Custo { get; set; }
        public decimal ValorIpi { get; set; }
        public decimal AliquotaICMS { get; set; }
        /// <summary>
        /// A bool? with three states: null, false and true. Null should not be read as false.
        /// </summary>
        public bool? ItemExcluido { get; set; }
        public decimal? Comissao { get; set; }
        public string CodigoVendedor { get; set; }
        public virtual VendaTrocaOMSCommand VendaTrocaOMS { get; set; }
        public virtual VendaTrocaOrigemCommand VendaTrocaOrigem { get; set; }
    }
}
