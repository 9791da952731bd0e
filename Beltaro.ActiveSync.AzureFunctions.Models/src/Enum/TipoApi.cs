/*
 * API styles, Rest or GraphQl; Rest is zero and so the default.
 */
using System.ComponentModel;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Enum;

public enum TipoApi
{

    [Description("Rest")]
    Rest = 0,

    [Description("GraphQl")]
    GraphQl = 1,
}
