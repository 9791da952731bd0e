/*
 * HTTP verbs; each Description holds the upper-case method name, and Get is the default.
 */
using System.ComponentModel;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Enum;

public enum VerboHttp
{
    [Description("GET")]
    Get = 0,

    [Description("POST")]
    Post = 1,

    [Description("PUT")]
    Put = 2,

    [Description("DELETE")]
    Delete = 3
}
