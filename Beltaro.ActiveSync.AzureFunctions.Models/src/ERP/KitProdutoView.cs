using System;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class KitProdutoView
    {
        /// <summary>
        /// IdBeltaro is a string here, unlike the int it is on other views.
        /// </summary>
        public string IdBeltaro { get; set; }
        public string Produto { get; set; }
        public string CorProduto { get; set; }
        public DateTime? DataParaTransferencia { get; set; }
        /// <summary>
        /// LxStatusRegistro is a decimal here but an int on ProdutoFotosView.
        /// </summary>
        public decimal LxStatusRegistro { get; set; }
        public List<ProdutoKit> ProdutoKit { get; set; }
    }
}
