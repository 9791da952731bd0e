/*
 * Carries a user name, a password and the Guid of the requesting application.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class AuthenticationRequestQuery
{
    public string UserName { get; set; }
    public string Password { get; set; }
    public Guid ApplicationId { get; set; }
}
