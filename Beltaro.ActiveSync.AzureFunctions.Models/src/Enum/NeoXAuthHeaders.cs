/*
 * Auth header kinds numbered 1 to 9, with 7 unused.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Enum;

public enum NeoXAuthHeaders
{
    CurrentCompany = 1,
    AuthorizationToken = 2,
    CurrentUser = 3,
    AccessGroup = 4,
    EconomicGroup = 5,
    Environment = 6,
    Application = 8,
    Domain = 9
}
