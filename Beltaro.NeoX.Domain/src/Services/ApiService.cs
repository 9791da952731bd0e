/*
 * Authenticates a user either against a remote endpoint whose address comes from the injected
 * resolver, or, when the resolver yields the literal "InMemory", by returning a canned 200
 * response whose JSON holds one environment with Tenant 0 and an empty-GUID CompanyTenant. The
 * resolver is consulted once to pick the branch and again for the URL format, and the client
 * factory is used only on the remote path.
 */
using System.Net;
using Beltaro.NeoX.Domain.Abstraction.Interfaces;
using Newtonsoft.Json;

namespace Beltaro.NeoX.Domain.Services;

public class ApiService
{
    private readonly IAuthenticationStringResolver _authenticationStringResolver;

    private readonly IHttpClientFactory _httpClientFactory;

    public ApiService(IAuthenticationStringResolver authenticationStringResolver, IHttpClientFactory httpClientFactory)
    {
        _authenticationStringResolver = authenticationStringResolver;
        _httpClientFactory = httpClientFactory;
    }

    public async Task<HttpResponseMessage> Authentication(string userName, string password, Guid applicationId)
    {
        var response = new HttpResponseMessage(HttpStatusCode.OK);

        if (_authenticationStringResolver.Resolve().Equals("InMemory"))
        {
            var content = new StringContent(
                JsonConvert.SerializeObject(new
                {
                    Environments = new[]
                    {
                        new
                        {
                            Tenant = 0,
                            CompanyTenant = Guid.Empty.ToString(),
                        }
                    }
                })
            );

            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            response = new HttpResponseMessage(HttpStatusCode.OK)
            {
                Content = content
            };
        }
        else
        {
            // The resolved string is a composite format: {0} gets the user name as is, {1} the
            // escaped password (so "a b&c" becomes "a%20b%26c"), and {2} the application id.
            var builtUrl = string.Format(_authenticationStringResolver.Resolve(), userName, Uri.EscapeDataString(password), applicationId);
            using var httpClient = _httpClientFactory.CreateClient();
            response = await httpClient.GetAsync(builtUrl);
        }

        return response;
    }
}
