/*
 * Tests the API's sign-in end to end: a logged-in client reaches Health, a wrong password gets 401
 * with a fixed message, and missing or unknown tokens are refused over REST and GraphQL.
 */
using System.Net;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Program = Beltaro.TeltaRen.Api.Program;

namespace Beltaro.TeltaRen.Tests.Api;

public class SignInTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    [Fact]
    public async Task Servico_responde_Health_com_o_token_do_login()
    {
        var client = await ApiClient.Autenticado(factory);

        Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/v1/Health")).StatusCode);
    }

    [Fact]
    public async Task Senha_errada_recebe_401()
    {
        // Pairs a user name from ApiClient.NovoUsuario with the password "outra", so the response
        // must be 401 with the message checked below.
        var resposta = await factory.CreateClient().PostAsJsonAsync("/v1/Login", new { usuario = ApiClient.NovoUsuario(factory), senha = "outra" });

        Assert.Equal(HttpStatusCode.Unauthorized, resposta.StatusCode);
        Assert.Equal("Usuário ou senha incorretos.", (await resposta.Content.ReadFromJsonAsync<System.Text.Json.JsonElement>()).GetProperty("message").GetString());
    }

    [Fact]
    public async Task Sem_token_valido_acao_e_campo_com_Authorize_sao_recusados()
    {
        var client = factory.CreateClient();
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.GetAsync("/v1/Health")).StatusCode);
        // The GraphQL refusal is read by its extensions code in the first entry of the response's
        // errors array, not from the HTTP status.
        var semToken = await client.GraphQl("{ clienteVarejo { totalCount } }");
        Assert.Equal("AUTH_NOT_AUTHENTICATED", semToken.GetProperty("errors")[0].GetProperty("extensions").GetProperty("code").GetString());

        // A token nobody issued must be refused just like no token at all.
        client.DefaultRequestHeaders.Authorization = new("Bearer", "token-que-ninguem-emitiu");
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.GetAsync("/v1/Health")).StatusCode);
    }
}
