/*
 * Tests adding retail clients to TeltaRen through the addClientesVarejo GraphQL mutation and the
 * /v1/ClientesVarejo POST. The clients are read back through the clienteVarejo query or straight
 * from TeltaRenContext. Each test gets a logged-in client from ApiClient.Autenticado on the
 * ApiFactory fixture shared by the class. The two phone tests swap ISequenceRepository for a
 * counter through WithWebHostBuilder, so contact codes are made without SQL Server. Every test
 * uses its own client codes and documents so that rows from the other tests don't match.
 */
using System.Net;
using System.Net.Http.Json;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;
using Program = Beltaro.TeltaRen.Api.Program;

namespace Beltaro.TeltaRen.Tests.Api;

public class ClientesVarejoTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    /// <summary>
    /// Reads up to 1000 clients, so a client added by any test in the shared fixture is on the page
    /// the tests search.
    /// </summary>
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

        // Single also fails if GQ-01 was saved twice.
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
        // Both the code and the name sent by the POST must come back through GraphQL.
        Assert.Contains(lidos.EnumerateArray(), c => c.GetProperty("codigoCliente").GetString() == "RS-01" && c.GetProperty("clienteVarejo").GetString() == "Caio Lima");
        Assert.DoesNotContain(lidos.EnumerateArray(), c => c.GetProperty("codigoCliente").GetString() == "RS-00");

        await ApiClient.ChegaAoSqlServer(client, "/v1/ClientesVarejo?codigoCliente=RS-01");
        await ApiClient.ChegaAoSqlServer(client, "/v1/ClientesVarejo/ChangeTrack");
    }

    [Fact]
    public async Task Telefone_novo_num_endereco_ja_gravado_liga_ao_endereco()
    {
        // The contact's codes come from a counter here instead of the SQL Server sequences.
        var comSequencia = factory.WithWebHostBuilder(b => b.ConfigureTestServices(s => s.AddScoped<ISequenceRepository, SequenciaContador>()));
        var client = await ApiClient.Autenticado(comSequencia);
        // One address object, posted by both requests below.
        var endereco = new { endereco = "Rua Sol", numero = "10", cep = "50000", cidade = "Recife", uf = "PE", lxTipoLogradouro = "R" };

        var primeiro = await client.PostAsJsonAsync("/v1/ClientesVarejo", new { codigoCliente = "SQ-01", nomeTerceiro = "Rui Sol", cnpjCpf = "SQ01", enderecos = new[] { endereco } });
        Assert.Equal(HttpStatusCode.OK, primeiro.StatusCode);
        // Same code and document as the first POST, with the same address and now a phone.
        var segundo = await client.PostAsJsonAsync("/v1/ClientesVarejo", new { codigoCliente = "SQ-01", nomeTerceiro = "Rui Sol", cnpjCpf = "SQ01", enderecos = new[] { endereco },
            telefones = new[] { new { ddd = "81", telefone = "30001000", tipoTelefone = 1 } } });
        Assert.Equal(HttpStatusCode.OK, segundo.StatusCode);

        using var scope = comSequencia.Services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<TeltaRenContext>();
        var contato = context.Contatos.Single(c => c.CpfCgc == "SQ01").CodigoContato;
        // The phone must point at the address from the first POST; Single also fails if the second
        // POST added another address.
        Assert.Equal(context.ContatoEnderecos.Single(e => e.CodigoContato == contato).IdEndereco, context.ContatoTelefones.Single(t => t.CodigoContato == contato).IdEndereco);
    }

    [Fact]
    public async Task Telefone_sem_lista_de_enderecos_e_gravado_sem_endereco()
    {
        // Same counter swap as in the test above, on a host of its own.
        var comSequencia = factory.WithWebHostBuilder(b => b.ConfigureTestServices(s => s.AddScoped<ISequenceRepository, SequenciaContador>()));
        var client = await ApiClient.Autenticado(comSequencia);

        var post = await client.PostAsJsonAsync("/v1/ClientesVarejo", new { codigoCliente = "SQ-02", nomeTerceiro = "Eva Luz", cnpjCpf = "SQ02",
            telefones = new[] { new { ddd = "81", telefone = "30002000", tipoTelefone = 1 } } });
        Assert.Equal(HttpStatusCode.OK, post.StatusCode);

        using var scope = comSequencia.Services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<TeltaRenContext>();
        var contato = context.Contatos.Single(c => c.CpfCgc == "SQ02").CodigoContato;
        var telefone = context.ContatoTelefones.Single(t => t.CodigoContato == contato);
        // With no address list, the phone is saved with a null IdEndereco.
        Assert.Equal(("81", "30002000", (int?)null), (telefone.Ddd, telefone.Telefone, telefone.IdEndereco));
    }

    /// <summary>
    /// Hands out numbers from a static counter shared by every instance, since the scoped
    /// registration makes a new instance per scope. Interlocked keeps concurrent calls distinct.
    /// tabelaColuna is ignored, so all tables draw from one series, and the first call returns
    /// "9001".
    /// </summary>
    private class SequenciaContador : ISequenceRepository
    {
        private static int ultimo = 9000;

        public Task<string> GetNewSequence(string tabelaColuna) => Task.FromResult(Interlocked.Increment(ref ultimo).ToString());
    }
}
