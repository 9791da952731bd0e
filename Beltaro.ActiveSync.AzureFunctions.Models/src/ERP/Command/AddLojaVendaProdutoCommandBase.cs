/*
 * Shared fields of one sold item: position, barcode, quantities, net price, discount, cost,
 * commission, salesperson, exclusion flag and taxes. AddLojaVendaProdutoCommand and
 * AddLojaVendaProdutoCommandV1 derive from it and differ in the type of VendaTrocaOrigem.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddLojaVendaProdutoCommandBase
    {
        public int Item { get; set; }
        public string CodigoBarra { get; set; }
        public int Qtde { get; set; }
        public decimal PrecoLiquido { get; set; }
        public decimal DescontoItem { get; set; }
        public int QtdeCancelada { get; set; }
        public decimal? Custo { get; set; }
        public decimal? Comissao { get; set; }
        public string? CodigoVendedor { get; set; }
        public bool ItemExcluido { get; set; }
        public decimal ValorIpi { get; set; }
        public decimal AliquotaICMS { get; set; }
        /// <summary>
        /// Virtual and not initialized, so it is null unless it is assigned.
        /// </summary>
        public virtual VendaTrocaOMSCommand VendaTrocaOMS { get; set; }
    }
}
