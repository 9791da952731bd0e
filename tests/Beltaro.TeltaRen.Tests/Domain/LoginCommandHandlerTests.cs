using System.Net;
using System.Text;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.EntityFrameworkCore.InMemory;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.CommandHandlers;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.Extensions.Configuration;
using SignInTokenService;

namespace Beltaro.TeltaRen.Tests.Domain;

public class LoginCommandHandlerTests
{
    private static LoginCommandHandler CriarHandler()
    {
        var context = new TeltaRenUserContext(new InMemoryDatabaseResolver());
        if (context.Users.Find("login.dominio") == null)
        {
            // Stored as the ERP keeps it: the encoded password padded with blanks.
            context.Users.Add(new User { Usuario = "login.dominio", NomeCompleto = "Login Dominio", Passw = Convert.ToBase64String(Encoding.UTF8.GetBytes("segredo")) + "   " });
            context.SaveChanges();
        }
        return new LoginCommandHandler(context, new JwtAuthenticationService(new ConfigurationBuilder().Build()));
    }

    [Fact]
    public async Task Usuario_com_a_senha_certa_recebe_um_token()
    {
        var resultado = await CriarHandler().Handle(new LoginCommand { Usuario = "login.dominio", Senha = "segredo" });

        Assert.False(string.IsNullOrEmpty(resultado.Token));
        Assert.True(resultado.Expiracao > DateTime.UtcNow);
    }

    [Fact]
    public async Task Senha_errada_e_recusada_como_nao_autorizada()
    {
        var erro = await Assert.ThrowsAsync<AppException>(() => CriarHandler().Handle(new LoginCommand { Usuario = "login.dominio", Senha = "outra" }));

        Assert.Equal(HttpStatusCode.Unauthorized, erro.StatusCode);
        Assert.Equal("Usuário ou senha incorretos.", erro.Message);
    }
}
