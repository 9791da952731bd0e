/*
 * Atendimento states 0 to 3; Indefinido, zero, is the default.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum StatusAtendimento
{
    Indefinido = 0,
    AtendimentoEmAndamento = 1,
    AtendimentoSuspenso = 2,
    AtendimentoConcluido = 3
}
