/*
 * Change record for a sale: the overridden ID returns ID_ATENDIMENTO, already a long.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models
{
    public class LjvAtendimentoChange : LoteIntegracao
    {
        public long ID_ATENDIMENTO { get; set; }
        public override long ID { get => ID_ATENDIMENTO; }
    }
}
