/*
 * Tax incidence modes, contiguous from Indefinido at zero to AMBOS at 10, so any int from 0 to 10
 * casts to a named member.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum Incidencia
{
    Indefinido = 0,
    AgregarAoValorTotalDaNotaIPISobreOValorDoItem = 1,
    DescontarDoValorTotalDaNotaIRRFASerRecolhido = 2,
    DestacaValorDoImpostoICMSSobreValorDaNota = 3,
    DesembutiReagregarOValordoImpostoIPIsVendaCupom = 4,
    EmbutirEDestacarOValorDoImpostoICMSQuandoTabelaDeprecaoLiquidaDeICMSEmbutido = 5,
    AgregarSomenteNoTotalDaNotaIPIEeICMSSTSNDaDevolucao = 6,
    Acrescer = 7,
    AcrescerAoItem = 8,
    // Names the enum translation tables use (EnumProfile and the converters).
    AGREGANDO = 9,
    /// <summary>
    /// AMBOS is the highest value, and an int above 10 names no member.
    /// </summary>
    AMBOS = 10
}
