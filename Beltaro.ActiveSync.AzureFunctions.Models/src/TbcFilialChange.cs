/*
 * Change record for a branch: the overridden ID returns ID_LOJA, widened from int to long.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models
{
    public class TbcFilialChange : LoteIntegracao
    {
        public int ID_LOJA { get; set; }
        public override long ID { get => ID_LOJA; }
    }
}
