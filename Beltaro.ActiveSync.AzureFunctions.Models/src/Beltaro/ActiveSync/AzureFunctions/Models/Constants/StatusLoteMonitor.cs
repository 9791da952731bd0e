/*
 * Batch monitoring states as distinct int codes 0 through 9; the order is not a progression, since
 * Cancelado is 8 and IntegradoComParcial is 9.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Constants;

public static class StatusLoteMonitor
{
    public const int EnviadoParaIntegracao = 0;
    public const int EmProcessamentoErp = 1;
    public const int EmProcessamentoEnsemble = 2;
    public const int EmProcessamentoUx = 3;
    public const int IntegradoSemErro = 4;
    public const int NaoIntegradoComErro = 5;
    public const int EmAguardoUx = 6;
    public const int EmAguardoErp = 7;
    public const int Cancelado = 8;
    public const int IntegradoComParcial = 9;
}
