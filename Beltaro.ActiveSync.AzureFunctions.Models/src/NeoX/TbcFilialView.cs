/*
 * Carries a filial's code and name as two strings.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class TbcFilialView
    {
        public string CodigoFilial { get; set; }
        public string NomeFilial { get; set; }
    }
}
