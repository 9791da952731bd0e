/*
 * Authenticates a user by passing the user name, password and application id to ApiService, then
 * turns the HTTP response into an AuthenticationView or an AuthenticationException.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Domain.Services;
using Newtonsoft.Json;
using System.Net;
using System.Security.Authentication;

namespace Beltaro.NeoX.Domain.QueryHandlers;

public class AuthenticationQueryHandler : ICommandHandler<AuthenticationRequestQuery, AuthenticationView>
{
    private ApiService _apiService;
    
    public AuthenticationQueryHandler(ApiService apiService)
    {
        _apiService = apiService;
    }
    
    public async Task<AuthenticationView> Handle(AuthenticationRequestQuery request, CancellationToken cancellationToken = default)
    {
        var response = await _apiService.Authentication(request.UserName,request.Password,request.ApplicationId);
        
        // Only status 200 counts as success, so any other code throws, including other 2xx codes.
        // In both cases the body is read once, either as JSON to deserialize or as the exception
        // message.
        return (response.StatusCode == HttpStatusCode.OK) ? 
                             JsonConvert.DeserializeObject<AuthenticationView>(await response.Content.ReadAsStringAsync(cancellationToken))
                             : throw new AuthenticationException(await response.Content.ReadAsStringAsync(cancellationToken));
    }
}
