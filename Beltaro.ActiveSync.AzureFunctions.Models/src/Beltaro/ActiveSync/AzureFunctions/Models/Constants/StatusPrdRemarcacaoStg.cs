/*
 * Processing states 0 through 5; every value fits the short STATUS_PROCESSAMENTO field of
 * PrdRemarcacaoStgChange.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Constants;

public static class StatusPrdRemarcacaoStg
{
    public const int NaoProcessado = 0;
    public const int EmProcessamentoDeLote = 1;
    public const int EmProcessamentoRemarcacaoUx = 2;
    public const int Concluido = 3;
    public const int GeradaENaoProcessada = 4;
    public const int Erro = 5;
}
