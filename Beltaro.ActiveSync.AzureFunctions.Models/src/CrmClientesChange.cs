/*
 * Change record for a CRM customer: the overridden ID reads ID_CRM_PFJ, widened from int to long.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models
{
    public class CrmClientesChange : LoteIntegracao
    {
        public int ID_CRM_PFJ { get; set; }
        public override long ID { get => ID_CRM_PFJ; }
    }
}
