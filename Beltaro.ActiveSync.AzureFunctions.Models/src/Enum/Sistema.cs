/*
 * Systems an integration talks to, each with Description display text; NaoInformado, zero, is the
 * default.
 */
using System.ComponentModel;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Enum;

public enum Sistema
{
    [Description("Não Informado")]
    NaoInformado = 0,

    [Description("Beltaro UX/NeoX")]
    BeltaroUx = 1,

    [Description("Beltaro ERP")]
    TeltaRen = 2,

    [Description("EMillennium")]
    EMillennium = 3,

    [Description("DOME")]
    Dome = 4
}
