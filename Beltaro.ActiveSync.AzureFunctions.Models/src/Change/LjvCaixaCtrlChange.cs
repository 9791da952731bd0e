/*
 * Batch change record whose LoteIntegracao ID is read from ID_CAIXA_CTRL, so setting that property
 * also sets ID.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Change;

public class LjvCaixaCtrlChange:LoteIntegracao
{
    public long ID_CAIXA_CTRL { get; set; }
    public override long ID => ID_CAIXA_CTRL;
}
