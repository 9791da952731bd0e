/*
 * Exercises REST routes and GraphQL fields of the TeltaRen API with a logged-in client from the
 * ApiFactory fixture shared across the class. Tests post data and read it back, or check a status
 * code or an error text. Some tests first seed TeltaRenContext rows in a scope that is disposed
 * before the calls. Where an id comes from a SQL Server object, the test swaps the repository for
 * a static counter through WithWebHostBuilder. Codes such as SEM name rows not seeded in this
 * class, so the asserted messages show that the lookups ran.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.TeltaRen.Tests.Api;

/// <summary>
/// One call per remaining job of the service: its answer where it runs on the InMemory database,
/// or that it reaches its SQL where the SQL runs only on SQL Server.
/// </summary>
public class JobsTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    [Fact]
    public async Task Cadastros_REST_gravam_e_leem()
    {
        var client = await ApiClient.Autenticado(factory);

        // Posts a wholesale client and reads it back by codCliente, from the first element of the
        // list.
        Assert.Equal(HttpStatusCode.OK, (await client.PostAsJsonAsync("/ClientesAtacado", new { clienteAtacado = "Atacado Um", codCliente = "AT01", cgcCpf = "1" })).StatusCode);
        Assert.Equal("Atacado Um", (await client.GetFromJsonAsync<JsonElement>("/ClientesAtacado?codCliente=AT01"))[0].GetProperty("clienteAtacado").GetString());
        // Posts a representative, which must then be among all the listed ones.
        Assert.Equal(HttpStatusCode.OK, (await client.PostAsJsonAsync("/Representante", new { descricaoRepresentante = "Rep Um", clifor = "RP01", cgcCpf = "2" })).StatusCode);
        Assert.Contains((await client.GetFromJsonAsync<JsonElement>("/Representante")).EnumerateArray(), r => r.GetProperty("descricaoRepresentante").GetString() == "Rep Um");
        // Posting condicaoPgto E1 twice succeeds both times.
        Assert.Equal(HttpStatusCode.OK, (await client.PostAsJsonAsync("/v1/CondEntPgtos", new { condicaoPgto = "E1", tipoCondicao = "T", descCondPgto = "Entrada" })).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await client.PostAsJsonAsync("/v1/CondEntPgtos", new { condicaoPgto = "E1", tipoCondicao = "T", descCondPgto = "Entrada nova" })).StatusCode);
        // A single E1 row with the second description shows that the second POST updated the row
        // instead of adding one.
        Assert.Equal("Entrada nova", (await client.GetFromJsonAsync<JsonElement>("/v1/CondEntPgtos?pagina=1&registros=10")).EnumerateArray().Single(c => c.GetProperty("condicaoPgto").GetString() == "E1").GetProperty("descCondPgto").GetString());
        Assert.Equal(HttpStatusCode.OK, (await client.PostAsJsonAsync("/v1/CondSaidasPgtos", new { condicaoPgto = "S1", tipoCondicao = "T", descCondPgto = "Saida" })).StatusCode);
        // Only the shape is checked: a JSON array.
        Assert.Equal(JsonValueKind.Array, (await client.GetFromJsonAsync<JsonElement>("/v1/CondSaidasPgtos?pagina=1&registros=10")).ValueKind);
    }

    [Fact]
    public async Task Caixa_loja_e_consultas_REST_respondem()
    {
        var client = await ApiClient.Autenticado(factory);

        // A cash entry and the cash control for the same terminal, branch and day are both
        // accepted.
        Assert.Equal(HttpStatusCode.OK, (await client.PostAsJsonAsync("/v1/LojaCaixaLancamentos", new { terminal = "01", codigoFilial = "000001", caixaVendedor = "V1", historico = "Troco", tipoLancamentoCaixa = "E", data = "2024-01-02" })).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await client.PostAsJsonAsync("/v1/LojaCaixaLancamentos/CaixaCtrl", new { terminal = "01", codigoFilial = "000001", caixaVendedor = "V1", dataAbertura = "2024-01-02" })).StatusCode);
        // The unknown branch SEM answers 204 No Content, not an error.
        Assert.Equal(HttpStatusCode.NoContent, (await client.GetAsync("/v1/Filial?codigoFilial=SEM")).StatusCode);
        // No cash types are seeded in this class, so this route also answers 204.
        Assert.Equal(HttpStatusCode.NoContent, (await client.GetAsync("/v1/LojaCaixaTipo")).StatusCode);
        // An empty transit list is sent as the text "[]".
        Assert.Equal("[]", await client.GetStringAsync("/v1/LojaConsultaTransito?filial=000001&pagina=1&registros=10"));

        // No store exists for branch SEM, so the count is refused with this text.
        var contagem = await client.PostAsJsonAsync("/v1/Contagem", new { nomeContagem = "C1", filial = "SEM", quantidade = 1, codigoBarras = "789" });
        Assert.Contains("Loja Varejo não existe", await contagem.Content.ReadAsStringAsync());
        // An empty body fails the branch identification check.
        var entradas = await client.PostAsJsonAsync("/v1/Entradas", new { });
        Assert.Contains("Informar ao menos um campo de identificação da Filial", await entradas.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task Fornecedor_pagamento_e_nve_da_nota_gravam_pelo_POST()
    {
        var client = await ApiClient.Autenticado(factory);

        // The response names the fields fornecedor1 and condicaoPgto, filled from
        // descricaoFornecedor and codicaoPgto.
        var fornecedor = await client.PostAsJsonAsync("/v1/Fornecedor", new { descricaoFornecedor = "Fornecedor Um", codFornecedor = "F01", clifor = "F01", codicaoPgto = "30", cgcCpf = "3" });
        var gravado = await fornecedor.Content.ReadFromJsonAsync<JsonElement>();
        Assert.Equal("Fornecedor Um", gravado.GetProperty("fornecedor1").GetString());
        Assert.Equal("30", gravado.GetProperty("condicaoPgto").GetString());
        // Sequencial looks the supplier up by cgcCpf 3 and returns F01.
        Assert.Equal("F01", await client.GetFromJsonAsync<string>("/v1/Fornecedor/Sequencial?cgcCpf=3"));

        // A payment with id 41 and value 10.5 is saved, then read back by that id as the decimal
        // 10.5.
        Assert.Equal(HttpStatusCode.OK, (await client.PostAsJsonAsync("/LojaNotaFiscalPagamento", new { idNfPagamento = 41, codigoFilial = "000001", nfNumero = "1", serieNf = "1", sequencial = 1, meioPagamento = "01", valor = 10.5, dataMovimento = "2024-01-02" })).StatusCode);
        Assert.Equal(10.5m, (await client.GetFromJsonAsync<JsonElement>("/LojaNotaFiscalPagamento?idNfPagamento=41"))[0].GetProperty("valor").GetDecimal());
        // The NVE row is read back by its full key.
        Assert.Equal(HttpStatusCode.OK, (await client.PostAsJsonAsync("/LojaNotaFiscalItemNve", new { codigoFilial = "000001", nfNumero = "1", serieNf = "1", itemImpressao = "1", subItemTamanho = 1, nve = "AA0001" })).StatusCode);
        Assert.Equal("AA0001", (await client.GetFromJsonAsync<JsonElement>("/LojaNotaFiscalItemNve?codigoFilial=000001&nfNumero=1&serieNf=1&itemImpressao=1&subItemTamanho=1&nve=AA0001"))[0].GetProperty("nve").GetString());
    }

    [Fact]
    public async Task Venda_pela_mutation_e_pelo_POST_procura_a_filial()
    {
        var client = await ApiClient.Autenticado(factory);

        // The mutation sends every field it requires, with branch SEM.
        var mutation = await client.GraphQl("""
            mutation { addLojaVenda(input: { codigoFilial: "SEM", idAtendimento: 1, digitacao: "2024-01-02T00:00:00Z", data: "2024-01-02T00:00:00Z", totalVenda: 0,
              valorCancelado: 0, comissao: 0, desconto: 0, qtdeTotal: 0, valorVendaProd: 0, valorTroca: 0, qtdeTrocaTotal: 0, totalQtdeCancelada: 0, valorIpi: 0 }) { codigoFilial } }
            """);
        // The REST route gets only the branch and the sale id.
        var post = await client.PostAsJsonAsync("/v1/LojaVenda", new { codigoFilial = "SEM", idAtendimento = 1 });

        // Both routes reject the unknown branch with the same message.
        Assert.Contains("Filial SEM não encontrada!", mutation.ToString());
        Assert.Contains("Filial SEM não encontrada!", await post.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task Venda_com_cupom_SAT_sem_frete_e_gravada()
    {
        // The coupon id comes from a counter here instead of the SQL Server control table.
        var comContador = factory.WithWebHostBuilder(b => b.ConfigureTestServices(s => s.AddScoped<ILojaCfSatRepository, ContadorCfSat>()));
        var client = await ApiClient.Autenticado(comContador);
        // Seeded in a scope of its own that is disposed before the request.
        using (var scope = comContador.Services.CreateScope())
        {
            // The branch with its store and terminal, the sale operation, the seller, a product with its barcode,
            // the operation nature of the coupon and the coupon's fiscal series.
            var context = scope.ServiceProvider.GetRequiredService<TeltaRenContext>();
            LojaNotaFiscalTests.SemeiaFilial(context, "VS0001", "Loja SAT", 84, "5105", 5, new LojasNaturezaOperacao { NaturezaSaida = "S" });
            context.LojaTerminais.Add(new LojaTerminai { CodigoFilial = "VS0001", Terminal = "01", Periodo = "", SequencialLancCaixa = "" });
            context.LjvOperacaoVenda.Add(new LjvOperacaoVendum { CodOperacao = "VSO1" });
            context.LojaVendedores.Add(new LojaVendedore { Vendedor = "VSV1", CodigoFilial = "VS0001" });
            context.Produtos.Add(new Produto { Produto1 = "VP1", ClassifFiscal = "6109" });
            context.ProdutosBarras.Add(new ProdutosBarra { CodigoBarra = "VB1", Produto = "VP1", CorProduto = "01", Grade = "P", Tamanho = 1 });
            context.CtbEspecieSeries.Add(new CtbEspecieSerie { EspecieSerie = 5901, DescEspecieSerie = "CF-e SAT", NumeroModeloFiscal = "59",
                SerieNf = [new SerieNf { Serie = "VS59", Descricao = "SAT", AnoFiscal = "2024", CodSerieSintegra = "59" }] });
            context.SaveChanges();
        }

        // The request names the seeded terminal 01, operation VSO1, seller VSV1 and barcode VB1.
        // It sends one SAT coupon, number 501, with no freight field.
        var venda = await client.PostAsJsonAsync("/v1/LojaVenda", new { codigoFilial = "VS0001", idAtendimento = 8401, terminal = "01", data = "2024-01-02", digitacao = "2024-01-02",
            operacaoVenda = "VSO1", codigoVendedor = "VSV1", totalVenda = 20, valorVendaProd = 20,
            lojaVendaProduto = new[] { new { item = 1, codigoBarra = "VB1", qtde = 1, precoLiquido = 20 } },
            docFiscalCfeSat = new[] { new { codigoFilial = "VS0001", terminal = "01", cfNumero = 501, idEquipamento = 9, idOperacaoFinalidade = 84, statusCfe = 5,
                dataAutorizacaoCfe = "2024-01-02", valorTotal = 20 } } });

        // On failure, the response body becomes the assertion message.
        Assert.True(venda.StatusCode == HttpStatusCode.OK, await venda.Content.ReadAsStringAsync());
        using (var scope = comContador.Services.CreateScope())
        {
            var context = scope.ServiceProvider.GetRequiredService<TeltaRenContext>();
            // Coupon number 501 is stored on the payment as the string "501".
            Assert.Equal("501", context.LojaVendaPgtos.Single(p => p.CodigoFilial == "VS0001").NumeroCupomFiscal);
            // With no freight in the request, the coupon's Encargo is 0.
            Assert.Equal(0m, context.LojaCfSats.Single(c => c.CodigoFilial == "VS0001").Encargo);
        }
    }

    /// <summary>
    /// Returns ids from a static counter shared by all instances, so each scoped instance continues
    /// the same series. codigoFilial is ignored, and the first call returns 8401.
    /// </summary>
    private class ContadorCfSat : ILojaCfSatRepository
    {
        private static int ultimo = 8400;

        public int ProximoIdLojaCfSat(string codigoFilial) => Interlocked.Increment(ref ultimo);
    }

    [Fact]
    public async Task RepositorioNfeXml_sem_tipo_de_entrada_saida_no_de_para_e_recusado()
    {
        var client = await ApiClient.Autenticado(factory);
        // Seeds finality 81 with a nature code but no TipoEntradaSaida.
        using (var scope = factory.Services.CreateScope())
        {
            var context = scope.ServiceProvider.GetRequiredService<TeltaRenContext>();
            context.NatOpDeParas.Add(new NatOpDePara { IdOperacaoFinalidade = 81, NaturezaOperacaoCodigo = "1102" });
            context.SaveChanges();
        }

        var xml = await client.GraphQl("""mutation { addRepositorioNfeXml(input: { chaveNfe: "K3", idOperacaoFinalidade: 81, movimentaEstoque: false }) { chaveNfe } }""");

        // The missing type is reported for finality 81.
        Assert.Contains("Tipo de Entrada / Saida para a Operação Finalidade", xml.ToString());
    }

    [Theory]
    [InlineData("/v1/Filial/changeTrack")]
    [InlineData("/v1/Fornecedor/Sequencial?cgcCpf=SEM")]
    [InlineData("/v1/KitProduto/getKitProduto?codKitProduto=K1")]
    [InlineData("/v1/KitProduto/ChangeTrackKitProduto")]
    [InlineData("/v1/LojaCaixaTipo/changeTrack")]
    [InlineData("/v1/Precos/ChangeTrack")]
    [InlineData("/v1/Precos/PrecosRemarcacao?codigoFilial=000001")]
    public async Task Consultas_so_SQL_Server_chegam_ao_SQL(string url)
        => await ApiClient.ChegaAoSqlServer(await ApiClient.Autenticado(factory), url);

    [Fact]
    public async Task Campos_GraphQL_respondem()
    {
        var client = await ApiClient.Autenticado(factory);

        // Asks for the first page of six list fields in one request.
        var consultas = await client.GraphQl("{ clientesVarejo { pageInfo { hasNextPage } } contagem { pageInfo { hasNextPage } } lojaEstoqueMovimento { pageInfo { hasNextPage } } lojaVenda { pageInfo { hasNextPage } } repositorioNfeXml { pageInfo { hasNextPage } } estoqueProdutoSaldo { pageInfo { hasNextPage } } }");
        // Each of the six fields must come back as an object, not null.
        Assert.Equal(6, consultas.GetProperty("data").EnumerateObject().Count(c => c.Value.ValueKind == JsonValueKind.Object));

        var contagem = await client.GraphQl("""
            mutation { addContagem(input: { nomeContagem: "C", filial: "SEM", emissao: "2024-01-02T00:00:00Z", dataAjuste: "2024-01-02T00:00:00Z",
              tipoContagem: COMPLETA, saldoArmazenado: false, contagemPorAreaFechada: false, responsavel: "R" }) { nomeContagem } }
            """);
        // The GraphQL count hits the same store check as the REST route.
        Assert.Contains("Loja Varejo não existe", contagem.ToString());
        using (var scope = factory.Services.CreateScope())
        {
            // The branch, supplier, products with their barcodes and operation nature the handlers look up.
            var context = scope.ServiceProvider.GetRequiredService<TeltaRenContext>();
            // The branch is later named by its description "Loja Entrada", both in the entry
            // mutation and in the transit query.
            context.Filiais.Add(new Filial { DescricaoFilial = "Loja Entrada", CodFilial = "EN0001", Clifor = "EN0001", CgcCpf = "EN", Regiao = "", TipoTributacao = "" });
            context.Fornecedores.Add(new Fornecedor { Fornecedor1 = "Fornecedor Entrada", CgcCpf = "EN1" });
            context.Produtos.AddRange(new Produto { Produto1 = "EP1" }, new Produto { Produto1 = "EP2" });
            // EP1 has two barcodes, EB1 for size 2 and EB1M for size 3; EP2 has EB2 for size 3.
            context.ProdutosBarras.AddRange(new ProdutosBarra { CodigoBarra = "EB1", Produto = "EP1", CorProduto = "01", Tamanho = 2 }, new ProdutosBarra { CodigoBarra = "EB1M", Produto = "EP1", CorProduto = "01", Tamanho = 3 },
                new ProdutosBarra { CodigoBarra = "EB2", Produto = "EP2", CorProduto = "02", Tamanho = 3 });
            // Finality 79 carries TipoEntradaSaida E, unlike finality 81 in the test above.
            context.NatOpDeParas.Add(new NatOpDePara { IdOperacaoFinalidade = 79, NaturezaOperacaoCodigo = "1102", TipoEntradaSaida = "E" });
            context.SaveChanges();
        }
        // A format template: {0} takes the romaneio and {1} the item list, and the doubled braces
        // become literal ones.
        const string Entrada = """
            mutation {{ addLojaEntrada(input: {{ filial: "Loja Entrada", cnpjFornecedor: "EN1", romaneioProduto: "{0}", numeroNfTransferencia: "1", emissao: "2024-01-02T00:00:00Z",
              dataSaida: "2024-01-02T00:00:00Z", entradaConferida: false, entradaCancelada: false, idOperacaoFinalidade: 77, lojaEntradasProduto: [{1}] }}) {{ romaneioProduto }} }}
            """;
        // Entry R0, with an unknown barcode, is refused.
        Assert.Contains("Codigo de barra invalido!", (await client.GraphQl(string.Format(Entrada, "R0", """{ codigoBarra: "SEM", preco: 1, qtdeItem: 1 }"""))).ToString());
        // R1 posts EB1 with quantity 3 at price 10, EB1M with 1 at 10, and EB2 with 2 at 7.
        var entrada = await client.GraphQl(string.Format(Entrada, "R1", """{ codigoBarra: "EB1", preco: 10, qtdeItem: 3 }, { codigoBarra: "EB1M", preco: 10, qtdeItem: 1 }, { codigoBarra: "EB2", preco: 7, qtdeItem: 2 }"""));
        Assert.Equal("R1", entrada.GetProperty("data").GetProperty("addLojaEntrada").GetProperty("romaneioProduto").GetString());
        var linhas = (await client.GetFromJsonAsync<JsonElement>("/v1/LojaConsultaTransito?filial=Loja Entrada&pagina=1&registros=10")).EnumerateArray().Single().GetProperty("lojaConsultaTransitoProdutos");
        // Lines are grouped per product and color, with the quantity per size in en2 and en3. EP1
        // gets 3+1=4 units (3 of size 2, 1 of size 3) and a value of 3×10+1×10=40. EP2 gets 2
        // units of size 3 and 2×7=14. Ordering makes the check independent of line order.
        Assert.Equal(["EP1 01 4 3 1 40", "EP2 02 2 0 2 14"], linhas.EnumerateArray().Select(l => string.Join(" ", new[] { "codProdutoSKU", "corProduto", "qtdeEntrada", "en2", "en3", "valor" }.Select(c => l.GetProperty(c)))).Order());

        // No nature row is seeded for finality 77, so the XML record is refused.
        var xml = await client.GraphQl("""mutation { addRepositorioNfeXml(input: { chaveNfe: "K", idOperacaoFinalidade: 77, movimentaEstoque: false }) { chaveNfe } }""");
        Assert.Contains("Não foi encontrada natureza de operação com a finalidade: 77", xml.ToString());
        // The answer is not checked here; the query below confirms that K2 was saved with both
        // factors.
        await client.GraphQl("""mutation { addRepositorioNfeXml(input: { chaveNfe: "K2", idOperacaoFinalidade: 79, movimentaEstoque: true, repositorioNfeXmlFatores: [{ codigoBarra: "EB1" }, { codigoBarra: "EB2" }] }) { chaveNfe } }""");
        // Reads up to 1000 records, so K2 is found among the records left by other tests.
        var fatores = (await client.GraphQl("{ repositorioNfeXml(take: 1000) { items { chaveNfe repositorioNfeXmlFatores { codigoBarra } } } }")).GetProperty("data").GetProperty("repositorioNfeXml").GetProperty("items")
            .EnumerateArray().Single(r => r.GetProperty("chaveNfe").GetString() == "K2").GetProperty("repositorioNfeXmlFatores");
        Assert.Equal(["EB1", "EB2"], fatores.EnumerateArray().Select(f => f.GetProperty("codigoBarra").GetString()).Order());
    }
}
