/*
 * Batch change record whose int ID_REMARCACAO_STG is widened to long for ID; STATUS_PROCESSAMENTO
 * is a short, wide enough for the 0–5 codes of StatusPrdRemarcacaoStg.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Constants;
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Change;

public class PrdRemarcacaoStgChange: LoteIntegracao
{
    public int ID_REMARCACAO_STG { get; set; }
    public short STATUS_PROCESSAMENTO { get; set; }
    public override long ID => ID_REMARCACAO_STG;
}
