namespace Beltaro.DataConnect.Monitoria.Entity.Enums;

/// <summary>
/// Status of a logic app execution log. Sucesso and Erro share their values with the batch
/// status they stand for (LoteStatus.Complete and LoteStatus.Error), since a new batch row is
/// stored with LogStatus.Erro in its STATUS column.
/// </summary>
public enum LogStatus : byte
{
    Sucesso = 4,
    Erro = 5,
    Fim = 6
}
