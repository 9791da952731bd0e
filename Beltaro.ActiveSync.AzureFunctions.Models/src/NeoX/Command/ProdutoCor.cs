/*
 * Groups an optional color code and description with an optional list of ERP ProdutoSku entries.
 */
using System.Collections.Generic;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class ProdutoCor
    {
        public string? CodigoCor { get; set; }
        public string? DescCor { get; set; }
        public List<ProdutoSku>? ProdutoSkus { get; set; }
    }
}
