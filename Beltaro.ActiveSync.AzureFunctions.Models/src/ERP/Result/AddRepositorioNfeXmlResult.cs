/*
 * Returns the id of a stored NF-e XML, or null when none was assigned.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Result
{
    public class AddRepositorioNfeXmlResult
    {
        public int? IdRepositorio { get; set; }
    }
}
