/*
 * Gift card line: barcode, nullable amount, card abbreviation and an LxTipoItem value from
 * DicionarioDominio.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.DicionarioDominio;

#nullable disable

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvGiftCardView
    {
        public string CodigoBarra { get; set; }
        public decimal? ValorItem { get; set; }
        public string SiglaGiftCard { get; set; }
        public LxTipoItem LxTipoItem { get; set; }
    }
}
