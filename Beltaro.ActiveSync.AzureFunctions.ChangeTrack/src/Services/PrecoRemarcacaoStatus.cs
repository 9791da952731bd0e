/*
 * Reads staged change rows for the given id pair and sets each row's batch monitor status from its
 * processing status. It then inserts one new integration batch carrying the highest version seen.
 * With no rows, nothing is written.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Change;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using Microsoft.Azure.Functions.Worker;
using Microsoft.Extensions.Logging;

namespace Beltaro.ActiveSync.AzureFunctions.ChangeTrackNeoX.Services;

public class PrecoRemarcacaoStatus : IPrecoRemarcacaoStatus
{
    IChangeTrackRepository _changeTrackRepository;
    IMonitorRepository _monitorRepository;

    public PrecoRemarcacaoStatus(
        IChangeTrackRepository changeTrackRepository,
        IMonitorRepository monitorRepository
        )
    {
        _changeTrackRepository = changeTrackRepository;
        _monitorRepository = monitorRepository;
    }

    public async Task UpdatePrecoRemarcacaoStatus(int idBeltaro, int idMelravia)
    {
        var prdRemarcacaoStgList = (await _changeTrackRepository.GetPrdRemarcacaoStgChange(idBeltaro, idMelravia)).ToList();

        if (prdRemarcacaoStgList.Count == 0)
        {
            return;
        }

        // Updates run one at a time in list order, so rows sharing an ID_LOTE leave the last row's
        // status.
        foreach (var item in prdRemarcacaoStgList)
        {
            var statusLote = StatusLote(item.STATUS_PROCESSAMENTO);
            await _monitorRepository.UpdateMonitoriaLoteIntegracaoStatus(item.ID_LOTE, statusLote);
        }
        // The new batch takes the highest VERSAO among fetched rows, e.g. versions 7 and 9 give 9.
        var versao = prdRemarcacaoStgList.Max(i => i.VERSAO);
        await _changeTrackRepository.InsertLoteIntegracao(new PrdRemarcacaoStgChange()
        {
            ID_LOTE = Guid.NewGuid(),
            ID_BELTARO = idBeltaro,
            ID_MELRAVIA = idMelravia,
            ID_INTEGRACAO = (int)IntegracaoId.PRD_REMARCACAO_STG,
            VERSAO = versao
        }, idBeltaro);
    }

    /// <summary>
    /// Maps processing status 1 or 2 to 3, 3 or 4 to 4, and 5 to 5; any other value, such as 0 or
    /// 6, yields 0.
    /// </summary>
    private static short StatusLote(int statusProcessamento)
    {
        const short REJEITADO = 3;
        const short PROCESSADO = 4;
        const short ACK_INTEGRACAO = 5;

        short statusLote = 0;

        if (statusProcessamento is 1 or 2)
        {
            statusLote = REJEITADO;
        }
        else if (statusProcessamento is 3 or 4)
        {
            statusLote = PROCESSADO;
        }
        else if (statusProcessamento is 5)
        {
            statusLote = ACK_INTEGRACAO;
        }

        return statusLote;
    }
}
