// Stand-in for the outside sign-in token service (the JWT issuer and validator behind
// IJwtAuthenticationService), which can't be had here. It issues opaque random tokens, keeps them
// in memory for the life of the process, and accepts only a token it issued that has not expired;
// any other token is refused.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using Beltaro.Engine.AspNetCore.Abstraction.Authentication;
using Beltaro.Engine.AspNetCore.Abstraction.Model;
using Microsoft.Extensions.Configuration;

namespace SignInTokenService;

public class JwtAuthenticationService : IJwtAuthenticationService
{
    private const int ExpiracaoPadraoMinutos = 60;

    private readonly ConcurrentDictionary<string, (string Usuario, DateTime Expiracao)> tokens = new();
    private readonly int expiracaoMinutos;

    public JwtAuthenticationService(IConfiguration configuration)
    {
        expiracaoMinutos = configuration.GetValue("Token:ExpiracaoMinutos", ExpiracaoPadraoMinutos);
    }

    public TokenInfo GetTokenInfo(string userName)
    {
        var token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
        var expiracao = DateTime.UtcNow.AddMinutes(expiracaoMinutos);
        tokens[token] = (userName, expiracao);
        return new TokenInfo { Token = token, Expiracao = expiracao };
    }

    public Task<Tuple<bool, string>> ValidateToken(string token)
    {
        if (token != null && tokens.TryGetValue(token, out var emitido) && emitido.Expiracao > DateTime.UtcNow)
        {
            return Task.FromResult(Tuple.Create(true, emitido.Usuario));
        }

        return Task.FromResult(Tuple.Create(false, "Token inválido."));
    }
}
