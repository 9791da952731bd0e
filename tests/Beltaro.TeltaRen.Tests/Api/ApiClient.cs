using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Program = Beltaro.TeltaRen.Api.Program;

namespace Beltaro.TeltaRen.Tests.Api;

/// <summary>
/// Calls on the running service: a user row put into the InMemory user table, the token from
/// v1/Login on every request after it, and GraphQL posts to /graphql.
/// </summary>
internal static class ApiClient
{
    public const string Senha = "segredo";

    public static string NovoUsuario(WebApplicationFactory<Program> factory)
    {
        var usuario = "u" + Guid.NewGuid().ToString("N")[..10];
        using var scope = factory.Services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<TeltaRenUserContext>();
        context.Users.Add(new User { Usuario = usuario, NomeCompleto = "Usuario Teste", Passw = Convert.ToBase64String(Encoding.UTF8.GetBytes(Senha)) });
        context.SaveChanges();
        return usuario;
    }

    public static async Task<HttpClient> Autenticado(WebApplicationFactory<Program> factory)
    {
        var client = factory.CreateClient();
        var resposta = await client.PostAsJsonAsync("/v1/Login", new { usuario = NovoUsuario(factory), senha = Senha });
        resposta.EnsureSuccessStatusCode();
        var token = (await resposta.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("token").GetString();
        client.DefaultRequestHeaders.Authorization = new("Bearer", token);
        return client;
    }

    public static async Task<JsonElement> GraphQl(this HttpClient client, string query, object? variables = null)
    {
        var resposta = await client.PostAsJsonAsync("/graphql", new { query, variables });
        return await resposta.Content.ReadFromJsonAsync<JsonElement>();
    }

    /// <summary>
    /// A job whose SQL runs only on SQL Server: it reaches its handler and stops where the SQL is
    /// sent (Dapper finds no connection string; raw EF SQL needs a relational provider).
    /// </summary>
    public static async Task ChegaAoSqlServer(HttpClient client, string url)
    {
        var resposta = await client.GetAsync(url);
        var texto = await resposta.Content.ReadAsStringAsync();
        Assert.Equal(System.Net.HttpStatusCode.InternalServerError, resposta.StatusCode);
        Assert.True(texto.Contains("Connection String não encontrada.") || texto.Contains("Relational-specific methods"), texto[..Math.Min(300, texto.Length)]);
    }
}
