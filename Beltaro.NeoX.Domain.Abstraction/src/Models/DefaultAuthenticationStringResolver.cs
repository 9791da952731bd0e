/*
 * Produces the authentication endpoint string from a configured service base.
 * DefaultAuthenticationStringResolver reads that base from the AuthenticationConfiguration it was
 * given at construction and appends the shared relative path template. AuthenticationView and
 * AuthenticationJsonResult model a reply that carries an array of int-keyed string values.
 */
using Beltaro.NeoX.Domain.Abstraction.Interfaces;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class AuthenticationConfiguration
{
    /// <summary>
    /// The template keeps the {0}, {1} and {2} placeholders for the userName, password and
    /// applicationId query values, so the resolved string still has to be formatted before use.
    /// </summary>
    public static string UxAuthentication { get { return "Beltaro-Framework-BV-Autorizacao-AutorizacaoDomainService.svc/json/AuthenticateJson?userName={0}&password={1}&applicationId={2}"; } }
    
    public string UxAutenticationService { get; set; }
}

public class AuthenticationJsonResult
{
    public int Key { get; set; }
    public string Value { get; set; }
}

public class AuthenticationView
{
    public AuthenticationJsonResult[] AuthenticateJsonResult { get; set; }
}

public class DefaultAuthenticationStringResolver : IAuthenticationStringResolver
{
    /// <summary>
    /// Held by reference, so changes to the service value after construction show up in later
    /// Resolve calls.
    /// </summary>
    private readonly AuthenticationConfiguration AuthenticationConfiguration;

    public DefaultAuthenticationStringResolver(AuthenticationConfiguration authenticationConfiguration)
    {
        this.AuthenticationConfiguration = authenticationConfiguration;
    }

    public string Resolve()
    {
        // Requires a non-null service value. The match is ordinal and case-sensitive, so only
        // exactly InMemory comes back as is; e.g. base gives
        // base/Beltaro-Framework-BV-...?userName={0}...
        if (!this.AuthenticationConfiguration.UxAutenticationService.Equals("InMemory"))
        {
            // Qualified with Models so the static template is read from the type rather than
            // through the field of the same name.
            return this.AuthenticationConfiguration.UxAutenticationService + "/" + Models.AuthenticationConfiguration.UxAuthentication;
        }
        else
        {
            return this.AuthenticationConfiguration.UxAutenticationService;
        }
    }
}
