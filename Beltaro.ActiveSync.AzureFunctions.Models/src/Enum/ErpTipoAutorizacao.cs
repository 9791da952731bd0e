/*
 * ERP authorization kinds; the first three carry Description text, and Nenhuma (3) carries none.
 */
using System.ComponentModel;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Enum;


public enum ErpTipoAutorizacao
{
    [Description("Token Fixo")]
    TokenFixo = 0,

    [Description("Token JWT")]
    TokenJwt = 1,

    [Description("Hash")]
    Hash = 2,
    Nenhuma = 3
}
