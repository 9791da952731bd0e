/*
 * Same names and values as TipoAtendimentoEnum: zero, one and two.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum LxTipoAtendimento
{
    INDEFINIDO = 0,
    VENDA = 1,
    DEVOLUCAO = 2
}
