using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using Beltaro.Engine.AspNetCore.Abstraction.Authentication;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using HotChocolate.Execution;
using HotChocolate.Types;

namespace Beltaro.NeoX.Tests.Api;

/// <summary>
/// The NeoX API as `dotnet run` starts it (Production, the shipped appsettings.json: InMemory
/// database, InMemory sign-in), with clients that carry a token from its sign-in token service or none.
/// </summary>
public class NeoXApiFactory : WebApplicationFactory<Beltaro.NeoX.Api.Program>
{
    protected override void ConfigureWebHost(IWebHostBuilder builder) => builder.UseEnvironment("Production");

    public HttpClient ClienteComToken()
    {
        var client = CreateClient();
        var token = Services.GetRequiredService<IJwtAuthenticationService>().GetTokenInfo("teste").Token;
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        return client;
    }

    /// <summary>Stores the rows in the service's NeoXContext, as a request of their own.</summary>
    public void Grava(params object[] linhas)
    {
        using var scope = Services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<NeoXContext>();
        context.AddRange(linhas);
        context.SaveChanges();
    }

    /// <summary>Posts one GraphQL operation and returns the response document.</summary>
    public static async Task<JsonNode> GraphQl(HttpClient client, string query, JsonObject? variables = null)
    {
        var resposta = await client.PostAsJsonAsync("/graphql", new JsonObject { ["query"] = query, ["variables"] = variables });
        return JsonNode.Parse(await resposta.Content.ReadAsStringAsync())!;
    }

    /// <summary>
    /// The smallest value the schema accepts for an input type: every non-null field gets a plain
    /// value of its kind (0, false, "1", the first enum value, a nested minimal object, an empty
    /// list); nullable fields are left out.
    /// </summary>
    public async Task<JsonObject> EntradaMinima(string tipo)
    {
        var executor = await Services.GetRequiredService<IRequestExecutorProvider>().GetExecutorAsync();
        return EntradaMinima(executor.Schema.Types.GetType<InputObjectType>(tipo));
    }

    private static JsonObject EntradaMinima(InputObjectType tipo)
    {
        var entrada = new JsonObject();
        foreach (var campo in tipo.Fields)
        {
            // 019 has no nullable annotations: its references (strings, lists, objects) are filled as the
            // value types the schema requires.
            if (campo.Type is NonNullType or ListType or InputObjectType or ScalarType { Name: "String" })
            {
                entrada[campo.Name] = campo.Type.NullableType() switch
                {
                    ListType => new JsonArray(),
                    InputObjectType objeto => EntradaMinima(objeto),
                    EnumType enumeracao => enumeracao.Values[0].Name,
                    ScalarType { Name: "String" } => "1",
                    ScalarType { Name: "Boolean" } => false,
                    ScalarType { Name: "DateTime" } => "2024-01-01T00:00:00Z",
                    ScalarType { Name: "Date" } => "2024-01-01",
                    ScalarType { Name: "UUID" } => Guid.Empty.ToString(),
                    _ => 0,
                };
            }
        }

        return entrada;
    }
}
