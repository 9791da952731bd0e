/*
 * Invoice direction, entry 0 and exit 1, each described by its member name.
 */
using System.ComponentModel;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

public enum TipoNotaFiscalDome
{
    [Description(nameof(NotaFiscalEntrada))]
    NotaFiscalEntrada = 0,

    [Description(nameof(NotaFiscalSaida))]
    NotaFiscalSaida = 1
}
