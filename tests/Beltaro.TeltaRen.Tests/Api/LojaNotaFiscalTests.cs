using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Program = Beltaro.TeltaRen.Api.Program;

namespace Beltaro.TeltaRen.Tests.Api;

public class LojaNotaFiscalTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    private const string Nota = """
        { codigoFilial: "NF0001", nfNumero: "9", serieNf: "1", idOperacaoFinalidade: 77, emissao: "2024-01-02T00:00:00Z",
          freteAPagar: POR_CONTA_DO_EMITENTE, indicaConsumidorFinal: false, tipoOrigem: NOTA_PRODUTOS_VENDIDOS, statusNfe: NFE_NAO_ENVIADO,
          tipoEmissaoNfe: EMISSAO_NORMAL, finEmissaoNfe: N_FE_NORMAL, indicaPresencaComprador: OPERACAO_PRESENCIAL, utcDataAutorizacaoNfe: 3, movimentaEstoque: false }
        """;

    [Fact]
    public async Task Nota_gravada_e_lida_pela_query_e_pelo_GET()
    {
        var client = await ApiClient.Autenticado(factory);
        using (var scope = factory.Services.CreateScope())
        {
            var context = scope.ServiceProvider.GetRequiredService<TeltaRenContext>();
            context.LojaNotaFiscals.Add(new LojaNotaFiscal
            {
                CodigoFilial = "NF0001", NfNumero = "000123", SerieNf = "1", CodigoCliente = "C1", CodigoFilialDestino = "NF0001",
                NaturezaOperacaoCodigo = "5102", TranspRazaoSocial = "", TranspUf = "", TranspCidade = "", TranspCgc = "", TranspInscricao = "",
                TranspEndereco = "", CodClifor = "", MotivoCancelamentoNfe = "", ProtocoloCancelamentoNfe = "", ObsInteresseFisco = "",
                InformacaoComplementar = "", EmailNfe = "", Transportadora = ""
            });
            context.SaveChanges();
        }

        var lidas = (await client.GraphQl("{ lojaNotaFiscal(take: 1000) { items { codigoFilial nfNumero naturezaOperacaoCodigo } } }"))
            .GetProperty("data").GetProperty("lojaNotaFiscal").GetProperty("items");
        Assert.Contains(lidas.EnumerateArray(), n => n.GetProperty("nfNumero").GetString() == "000123" && n.GetProperty("naturezaOperacaoCodigo").GetString() == "5102");
        var pelaRest = await client.GetFromJsonAsync<JsonElement>("/v1/LojaNotaFiscal?codigoFilial=NF0001&nfNumero=000123&serieNf=1");
        Assert.Equal("5102", pelaRest[0].GetProperty("naturezaOperacaoCodigo").GetString());
    }

    [Fact]
    public async Task Inclusao_pela_mutation_e_pelo_POST_roda_o_handler()
    {
        var client = await ApiClient.Autenticado(factory);

        var mutation = await client.GraphQl($"mutation {{ addLojaNotaFiscal(input: {Nota}) {{ nfNumero }} }}");
        var post = await client.PostAsJsonAsync("/v1/LojaNotaFiscal", new { codigoFilial = "NF0001", nfNumero = "9", serieNf = "1", idOperacaoFinalidade = 77 });

        Assert.Contains("Não foi encontrada natureza de operação com a finalidade 77", mutation.ToString());
        Assert.Equal(HttpStatusCode.InternalServerError, post.StatusCode);
        Assert.Contains("Não foi encontrada natureza de operação com a finalidade 77", await post.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task Movimento_de_estoque_e_PostOld_rodam_o_handler_da_nota()
    {
        var client = await ApiClient.Autenticado(factory);

        var mutation = await client.GraphQl($"mutation {{ addLojaEstoqueMovimento(input: {{ lojaNotaFiscal: {Nota} }}) {{ nfNumero }} }}");
        var movimento = await client.PostAsJsonAsync("/v1/LojaNotaFiscal/LojaMovimento", new { lojaNotaFiscal = new { codigoFilial = "NF0001", idOperacaoFinalidade = 77 } });
        var postOld = await client.PostAsJsonAsync("/v1/LojaNotaFiscal/PostOld", new { codigoFilial = "NF0001", idOperacaoFinalidade = 77 });

        Assert.Contains("Ocorreu um erro inesperado ao movimentar o estoque. Não foi encontrada natureza de operação com a finalidade 77", mutation.ToString());
        Assert.Equal("Ocorreu um erro inesperado ao movimentar o estoque. Não foi encontrada natureza de operação com a finalidade 77", (await movimento.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("message").GetString());
        Assert.Equal("Não foi encontrada natureza de operação com a finalidade 77", (await postOld.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("message").GetString());
    }
}
