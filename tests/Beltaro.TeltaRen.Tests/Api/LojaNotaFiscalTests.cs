using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.TestHost;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Program = Beltaro.TeltaRen.Api.Program;

namespace Beltaro.TeltaRen.Tests.Api;

public class LojaNotaFiscalTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    private const string Nota = """
        {{ codigoFilial: "{0}", nfNumero: "{1}", serieNf: "1", idOperacaoFinalidade: {2}, emissao: "2024-01-02T00:00:00Z", recebimento: false,
          freteAPagar: POR_CONTA_DO_EMITENTE, indicaConsumidorFinal: false, tipoOrigem: NOTA_PRODUTOS_VENDIDOS, statusNfe: NFE_NAO_ENVIADO, notaCancelada: false,
          valorImpostoAgregar: 0, qtdeCancelada: 0, tipoEmissaoNfe: EMISSAO_NORMAL, finEmissaoNfe: N_FE_NORMAL, indicaPresencaComprador: OPERACAO_PRESENCIAL,
          utcDataSaida: 3, utcEmissao: 3, utcDataAutorizacaoNfe: 3, movimentaEstoque: false, lojaNotaFiscalItens: [] }}
        """;

    [Fact]
    public async Task Nota_incluida_pelo_movimento_GraphQL_e_REST_e_lida_pela_query_e_pelo_GET()
    {
        var client = await ApiClient.Autenticado(factory);
        using (var scope = factory.Services.CreateScope())
        {
            // The branch, its store and the operation nature the invoice handler looks up.
            var context = scope.ServiceProvider.GetRequiredService<TeltaRenContext>();
            SemeiaFilial(context, "NF0002", "Loja Nota", 78, "5102", 1, new LojasNaturezaOperacao { NaturezaEntrada = "E" });
            context.SaveChanges();
        }

        var mutation = await client.GraphQl($"mutation {{ addLojaEstoqueMovimento(input: {{ lojaNotaFiscal: {string.Format(Nota, "NF0002", "000123", 78)} }}) {{ nfNumero }} }}");
        Assert.Equal("000123", mutation.GetProperty("data").GetProperty("addLojaEstoqueMovimento").GetProperty("nfNumero").GetString());
        var post = await client.PostAsJsonAsync("/v1/LojaNotaFiscal/LojaMovimento", new { lojaNotaFiscal = new { codigoFilial = "NF0002", nfNumero = "000124", serieNf = "1", idOperacaoFinalidade = 78,
            emissao = "2024-01-02", recebimento = false, freteAPagar = 1, tipoOrigem = 1, statusNfe = 1, notaCancelada = false, valorImpostoAgregar = 0, qtdeCancelada = 0,
            tipoEmissaoNfe = 1, finEmissaoNfe = 1, indicaPresencaComprador = 1, utcDataSaida = 3, utcEmissao = 3, utcDataAutorizacaoNfe = 3, lojaNotaFiscalItens = Array.Empty<object>() } });
        Assert.Equal(HttpStatusCode.OK, post.StatusCode);

        var lidas = (await client.GraphQl("{ lojaNotaFiscal(take: 1000) { items { codigoFilial nfNumero naturezaOperacaoCodigo } } }"))
            .GetProperty("data").GetProperty("lojaNotaFiscal").GetProperty("items");
        Assert.Contains(lidas.EnumerateArray(), n => n.GetProperty("nfNumero").GetString() == "000123" && n.GetProperty("naturezaOperacaoCodigo").GetString() == "5102");
        var pelaRest = await client.GetFromJsonAsync<JsonElement>("/v1/LojaNotaFiscal?codigoFilial=NF0002&nfNumero=000124&serieNf=1");
        Assert.Equal("5102", pelaRest[0].GetProperty("naturezaOperacaoCodigo").GetString());
    }

    [Fact]
    public async Task Inclusao_pela_mutation_pelo_POST_e_pelo_PostOld_roda_o_handler()
    {
        var client = await ApiClient.Autenticado(factory);

        var mutation = await client.GraphQl($"mutation {{ addLojaNotaFiscal(input: {string.Format(Nota, "NF0001", "9", 77)}) {{ nfNumero }} }}");
        var post = await client.PostAsJsonAsync("/v1/LojaNotaFiscal", new { codigoFilial = "NF0001", nfNumero = "9", serieNf = "1", idOperacaoFinalidade = 77 });
        var postOld = await client.PostAsJsonAsync("/v1/LojaNotaFiscal/PostOld", new { codigoFilial = "NF0001", idOperacaoFinalidade = 77 });

        Assert.Contains("Não foi encontrada natureza de operação com a finalidade 77", mutation.ToString());
        Assert.Equal(HttpStatusCode.InternalServerError, post.StatusCode);
        Assert.Contains("Não foi encontrada natureza de operação com a finalidade 77", await post.Content.ReadAsStringAsync());
        Assert.Equal("Não foi encontrada natureza de operação com a finalidade 77", (await postOld.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("message").GetString());
    }

    [Fact]
    public async Task Nota_cancelada_cancela_a_entrada_da_transferencia_e_guarda_seus_dados()
    {
        var client = await ApiClient.Autenticado(factory);
        using (var scope = factory.Services.CreateScope())
        {
            // The branch, its store, the operation nature and the receipt of the transfer that the invoice made.
            var context = scope.ServiceProvider.GetRequiredService<TeltaRenContext>();
            SemeiaFilial(context, "NF0003", "Loja Cancela", 80, "5152", 2, new LojasNaturezaOperacao { NaturezaEntrada = "E" });
            context.LojaEntradas.Add(new LojaEntrada { RomaneioProduto = "RC1", Filial = "Loja Destino", FilialOrigem = "NF0003", NumeroNfTransferencia = "000200", SerieNfEntrada = "1",
                Fornecedor = "Loja Cancela", Responsavel = "Ana", TipoEntradaSaida = "T", DescTipoEntradaSaida = "T", CgcFornecedor = "", Obs = "", QtdeTotal = 3,
                LojaEntradasProdutos = { new LojaEntradasProduto { Produto = "P1", CorProduto = "01", QtdeEntrada = 3, En1 = 3, CorSortidaTrocada = "", PedidoCompra = "", Pedido = "", ItemImpressao = "", LjPedidoCompra = "" } } });
            context.SaveChanges();
        }

        var nota = string.Format(Nota, "NF0003", "000200", 80).Replace("notaCancelada: false", """notaCancelada: false, dataCancelamento: "2024-01-03T00:00:00Z" """);
        var mutation = await client.GraphQl($"mutation {{ addLojaEstoqueMovimento(input: {{ lojaNotaFiscal: {nota} }}) {{ nfNumero }} }}");
        Assert.Equal("000200", mutation.GetProperty("data").GetProperty("addLojaEstoqueMovimento").GetProperty("nfNumero").GetString());

        using (var scope = factory.Services.CreateScope())
        {
            var entrada = scope.ServiceProvider.GetRequiredService<TeltaRenContext>().LojaEntradas.Include(e => e.LojaEntradasProdutos).Single(e => e.RomaneioProduto == "RC1");
            Assert.True(entrada.EntradaCancelada);
            Assert.Equal(0, entrada.QtdeTotal);
            Assert.Equal(0, entrada.LojaEntradasProdutos.Single().QtdeEntrada);
            Assert.Equal(("Ana", "NF0003"), (entrada.Responsavel, entrada.FilialOrigem));
        }
    }

    [Fact]
    public async Task Item_da_nota_guarda_o_preco_unitario_enviado_e_seu_valor_sem_encargo()
    {
        var comExcecao = ComExcecaoFixa();
        var client = await ApiClient.Autenticado(comExcecao);
        using (var scope = comExcecao.Services.CreateScope())
        {
            // The branch, its store, the operation nature and a product with its barcode.
            var context = scope.ServiceProvider.GetRequiredService<TeltaRenContext>();
            SemeiaFilial(context, "NF0004", "Loja Preco", 82, "5103", 3, new LojasNaturezaOperacao { NaturezaEntrada = "E" });
            SemeiaProduto(context, "NP1", "NB1");
            context.SaveChanges();
        }

        var nota = string.Format(Nota, "NF0004", "000300", 82).Replace("lojaNotaFiscalItens: []", """
            encargo: 0, lojaNotaFiscalItens: [{ itemNfe: 1, qtdeItem: 3, codigoBarra: "NB1", precoUnitario: 10, descontoItem: 0, tributIcms: "00",
              codigoFiscalOperacao: "5102", codigoItem: "NP1", lojaNotaFiscalImpostos: [] }]
            """);
        var mutation = await client.GraphQl($"mutation {{ addLojaNotaFiscal(input: {nota}) {{ lojaNotaFiscalItems {{ precoUnitario valorItem }} }} }}");

        var item = mutation.GetProperty("data").GetProperty("addLojaNotaFiscal").GetProperty("lojaNotaFiscalItems")[0];
        Assert.Equal((10m, 30m), (item.GetProperty("precoUnitario").GetDecimal(), item.GetProperty("valorItem").GetDecimal()));

        // A note sent without a header charge and an item sent without charges keep the item's value and discount.
        var semEncargo = string.Format(Nota, "NF0004", "000301", 82).Replace("lojaNotaFiscalItens: []", """
            lojaNotaFiscalItens: [{ itemNfe: 1, qtdeItem: 3, codigoBarra: "NB1", precoUnitario: 10, descontoItem: 2, tributIcms: "00",
              codigoFiscalOperacao: "5102", codigoItem: "NP1", lojaNotaFiscalImpostos: [] }]
            """);
        var semEncargoItem = (await client.GraphQl($"mutation {{ addLojaNotaFiscal(input: {semEncargo}) {{ lojaNotaFiscalItems {{ valorItem descontoItem }} }} }}"))
            .GetProperty("data").GetProperty("addLojaNotaFiscal").GetProperty("lojaNotaFiscalItems")[0];
        Assert.Equal((32m, 2m), (semEncargoItem.GetProperty("valorItem").GetDecimal(), semEncargoItem.GetProperty("descontoItem").GetDecimal()));
    }

    [Fact]
    public async Task Fornecedor_achado_pelo_codigo_sem_CNPJ_e_atualizado_com_o_CNPJ_da_nota()
    {
        var comExcecao = ComExcecaoFixa();
        var client = await ApiClient.Autenticado(comExcecao);
        using (var scope = comExcecao.Services.CreateScope())
        {
            // The branch, its store, the operation nature, a product with its barcode, the supplier defaults and a supplier stored without CNPJ.
            var context = scope.ServiceProvider.GetRequiredService<TeltaRenContext>();
            SemeiaFilial(context, "NF0005", "Loja Fornecida", 83, "1104", 4, new LojasNaturezaOperacao { NaturezaEntrada = "E" });
            SemeiaProduto(context, "NP2", "NB2");
            SemeiaParametrosDoFornecedor(context);
            context.CadastroCliFors.Add(new CadastroCliFor { NomeClifor = "Fornecedor Sem Doc", Clifor = "FS0001", CodClifor = "FS0001", CgcCpf = "" });
            context.Fornecedores.Add(new Fornecedor { Fornecedor1 = "Fornecedor Sem Doc", Clifor = "FS0001", CodFornecedor = "FS0001", CgcCpf = "" });
            context.SaveChanges();
        }

        var post = await client.PostAsJsonAsync("/v1/LojaNotaFiscal", new { codigoFilial = "NF0005", nfNumero = "000400", serieNf = "1", idOperacaoFinalidade = 83, emissao = "2024-01-02", statusNfe = 1,
            fornecedorCommand = new { fornecedorNome = "Fornecedor Sem Doc", codFornecedor = "FS0001", cgcCpf = "11222333000181", cadastroCliFor = new { razaoSocial = "Fornecedor Sem Doc Ltda" } },
            lojaNotaFiscalItens = new[] { new { itemNfe = 1, qtdeItem = 2, codigoBarra = "NB2", precoUnitario = 5, tributIcms = "00", codigoFiscalOperacao = "1102", codigoItem = "NP2",
                lojaNotaFiscalImpostos = Array.Empty<object>() } } });

        Assert.True(post.StatusCode == HttpStatusCode.OK, await post.Content.ReadAsStringAsync());
        using (var scope = comExcecao.Services.CreateScope())
        {
            var fornecedor = scope.ServiceProvider.GetRequiredService<TeltaRenContext>().Fornecedores.Single(f => f.Clifor == "FS0001");
            Assert.Equal(("Fornecedor Sem Doc", "11222333000181"), (fornecedor.Fornecedor1, fornecedor.CgcCpf));
        }
    }

    [Fact]
    public async Task Entrada_com_fornecedor_achado_pelo_codigo_sem_CNPJ_passa_do_fornecedor()
    {
        var client = await ApiClient.Autenticado(factory);
        using (var scope = factory.Services.CreateScope())
        {
            // The supplier defaults and a supplier stored without CNPJ.
            var context = scope.ServiceProvider.GetRequiredService<TeltaRenContext>();
            SemeiaParametrosDoFornecedor(context);
            context.CadastroCliFors.Add(new CadastroCliFor { NomeClifor = "Fornecedor Entrada Sem Doc", Clifor = "FS0002", CodClifor = "FS0002", CgcCpf = "" });
            context.Fornecedores.Add(new Fornecedor { Fornecedor1 = "Fornecedor Entrada Sem Doc", Clifor = "FS0002", CodFornecedor = "FS0002", CgcCpf = "" });
            context.SaveChanges();
        }

        var post = await client.PostAsJsonAsync("/v1/Entradas", new { filial = "Filial Sem Cadastro", nfEntrada = "1", serieNfEntrada = "1",
            fornecedorCommand = new { fornecedorNome = "Fornecedor Entrada Sem Doc", codFornecedor = "FS0002", cgcCpf = "11222333000262", cadastroCliFor = new { razaoSocial = "Fornecedor Entrada Ltda" } } });

        // The supplier step passes and the entry stops at the next one, the unknown branch.
        Assert.Contains("Filial Filial Sem Cadastro não encontrada no TELTAREN.", await post.Content.ReadAsStringAsync());
    }

    /// <summary>
    /// The supplier type and payment condition parameters, left blank; the store is shared, so they are added once.
    /// </summary>
    /// <summary>The branch with its store, and the operation nature of the finality with its accounting operation type.</summary>
    internal static void SemeiaFilial(TeltaRenContext context, string codigo, string nome, int finalidade, string natureza, int tipoOperacao, LojasNaturezaOperacao naturezaOperacao)
    {
        context.CadastroCliFors.Add(new CadastroCliFor { NomeClifor = nome, Clifor = codigo, Uf = "PE" });
        context.Filiais.Add(new Filial { DescricaoFilial = nome, Clifor = codigo, CodFilial = codigo, Empresa = 1, CgcCpf = "", Regiao = "", TipoTributacao = "" });
        context.LojasVarejos.Add(new LojasVarejo { CodigoFilial = codigo, Filial = nome });
        context.NatOpDeParas.Add(new NatOpDePara { IdOperacaoFinalidade = finalidade, NaturezaOperacaoCodigo = natureza });
        naturezaOperacao.NaturezaOperacaoCodigo = natureza;
        naturezaOperacao.OperacaoDentroEstado = true;
        naturezaOperacao.CtbTipoOperacao = tipoOperacao;
        context.LojasNaturezaOperacaos.Add(naturezaOperacao);
        context.CtbLxTipoOperacaos.Add(new CtbLxTipoOperacao { CtbTipoOperacao = tipoOperacao });
    }

    /// <summary>The tax exception comes from a stand-in here instead of the SQL Server function.</summary>
    private WebApplicationFactory<Program> ComExcecaoFixa() => factory.WithWebHostBuilder(b => b.ConfigureTestServices(s => s.AddScoped<INotaFiscalRepository, ExcecaoFixa>()));

    /// <summary>A product with its barcode.</summary>
    private static void SemeiaProduto(TeltaRenContext context, string produto, string codigoBarra)
    {
        context.Produtos.Add(new Produto { Produto1 = produto, ClassifFiscal = "6109", Unidade = "UN", TributOrigem = "0", IndicadorCfop = 1, DescProduto = "CAMISA" });
        context.ProdutosBarras.Add(new ProdutosBarra { CodigoBarra = codigoBarra, Produto = produto, CorProduto = "01", Grade = "P", Tamanho = 1 });
    }

    private static void SemeiaParametrosDoFornecedor(TeltaRenContext context)
    {
        if (!context.Parametros.Any(p => p.Parametro == "TIPO_FORNEC_PADRAO"))
            context.Parametros.AddRange(new Parametros { Parametro = "TIPO_FORNEC_PADRAO", ValorAtual = "" }, new Parametros { Parametro = "COND_PGTO_PADRAO", ValorAtual = "" });
    }

    private class ExcecaoFixa : INotaFiscalRepository
    {
        public Task<TaxException> InvoiceTaxException(int ctbTipoOperacao, string cliFor, int indicadorCfop, string entradaSaida, string filial, DateTime emissao, string tributOrigem,
            string codigoFiscalOperacao, string referencia, string nomeCliFor, string tipoItem, string natureza, string codFilial) => Task.FromResult(new TaxException { TaxExceptionId = 1 });
    }
}
