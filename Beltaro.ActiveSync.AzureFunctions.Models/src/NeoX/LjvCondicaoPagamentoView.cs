/*
 * Payment condition as a code string paired with its description.
 */
#nullable disable

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvCondicaoPagamentoView
    {
        public string CodigoCondPagto { get; set; }
        public string DescCondicaoPgto { get; set; }
    }
}
