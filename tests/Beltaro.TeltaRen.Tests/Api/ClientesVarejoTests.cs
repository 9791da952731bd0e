using System.Net;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Program = Beltaro.TeltaRen.Api.Program;

namespace Beltaro.TeltaRen.Tests.Api;

public class ClientesVarejoTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    private const string Lidos = "{ clienteVarejo(take: 1000) { items { codigoCliente clienteVarejo cidade } } }";

    [Fact]
    public async Task Cliente_incluido_pela_mutation_e_lido_pela_query()
    {
        var client = await ApiClient.Autenticado(factory);

        // IndicaAtendimento leaves the contact alone (its codes come from SQL Server sequences).
        var incluido = await client.GraphQl("""
            mutation { addClientesVarejo(input: { codigoCliente: "GQ-01", nomeTerceiro: "Bia Gomes", cidade: "Recife", tipoTerceiro: CLIENTE_VAREJO,
              dataCadastro: "2024-05-10T00:00:00Z", enviadoSpc: false, idCrmPfj: 0, inativoParaCrm: false, pfPj: true, indicaAtendimento: true }) { codigoCliente } }
            """);
        Assert.Equal("GQ-01", incluido.GetProperty("data").GetProperty("addClientesVarejo").GetProperty("codigoCliente").GetString());

        var lido = (await client.GraphQl(Lidos)).GetProperty("data").GetProperty("clienteVarejo").GetProperty("items")
            .EnumerateArray().Single(c => c.GetProperty("codigoCliente").GetString() == "GQ-01");
        Assert.Equal("Bia Gomes", lido.GetProperty("clienteVarejo").GetString());
        Assert.Equal("Recife", lido.GetProperty("cidade").GetString());
    }

    [Fact]
    public async Task Cliente_incluido_pelo_POST_e_lido_pela_query_e_as_consultas_Dapper_chegam_ao_SQL()
    {
        var client = await ApiClient.Autenticado(factory);

        // Updating the contact needs a SQL Server sequence: that request fails and leaves nothing for the next one to save.
        var recusado = await client.PostAsJsonAsync("/v1/ClientesVarejo", new { codigoCliente = "RS-00", nomeTerceiro = "Ana Reis", indicaAtendimento = false });
        Assert.Equal(HttpStatusCode.InternalServerError, recusado.StatusCode);
        var post = await client.PostAsJsonAsync("/v1/ClientesVarejo", new { codigoCliente = "RS-01", nomeTerceiro = "Caio Lima", cidade = "Natal", indicaAtendimento = true });
        Assert.Equal(HttpStatusCode.OK, post.StatusCode);
        var lidos = (await client.GraphQl(Lidos)).GetProperty("data").GetProperty("clienteVarejo").GetProperty("items");
        Assert.Contains(lidos.EnumerateArray(), c => c.GetProperty("codigoCliente").GetString() == "RS-01" && c.GetProperty("clienteVarejo").GetString() == "Caio Lima");
        Assert.DoesNotContain(lidos.EnumerateArray(), c => c.GetProperty("codigoCliente").GetString() == "RS-00");

        await ApiClient.ChegaAoSqlServer(client, "/v1/ClientesVarejo?codigoCliente=RS-01");
        await ApiClient.ChegaAoSqlServer(client, "/v1/ClientesVarejo/ChangeTrack");
    }
}
