/*
 * Partner roles numbered 0 to 4, whose descriptions are lowercase role labels rather than member
 * names.
 */
using System.ComponentModel;
namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

public enum TipoParceiroDOME
{
    [Description("emitente")]
    Emitente = 0,

    [Description("destinatario")]
    Destinatario = 1,

    [Description("transportadora")]
    Transportadora = 2,

    [Description("coleta")]
    Coleta = 3,

    [Description("entrega")]
    Entrega = 4
}
