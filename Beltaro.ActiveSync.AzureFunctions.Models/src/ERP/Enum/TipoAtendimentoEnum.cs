/*
 * Atendimento type; INDEFINIDO at zero is the default for an unset value.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
public enum TipoAtendimentoEnum
{
    INDEFINIDO = 0,
    VENDA = 1,
    DEVOLUCAO = 2
}
