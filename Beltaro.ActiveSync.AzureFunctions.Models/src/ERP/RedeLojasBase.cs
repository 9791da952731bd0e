/*
 * Holds the two ids, IdBeltaro and IdMelravia, both as plain ints.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class RedeLojasBase
    {
        public int IdBeltaro { get; set; }
        public int IdMelravia { get; set; }
    }
}
