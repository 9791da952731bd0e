using System.Net;
using System.Text.Json.Nodes;
using HotChocolate.Execution;
using HotChocolate.Types;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Api;

public class NeoXApiTests : IClassFixture<NeoXApiFactory>
{
    private readonly NeoXApiFactory _factory;

    public NeoXApiTests(NeoXApiFactory factory) => _factory = factory;

    [Fact]
    public async Task CampoSemToken_Recusado()
    {
        var resposta = await NeoXApiFactory.GraphQl(_factory.CreateClient(), "{ healthDb }");

        Assert.Equal("AUTH_NOT_AUTHENTICATED", (string?)resposta["errors"]![0]!["extensions"]!["code"]);
        Assert.Null(resposta["data"]);
    }

    [Fact]
    public async Task TokenNaoEmitidoPeloServico_Recusado()
    {
        var client = _factory.CreateClient();
        client.DefaultRequestHeaders.Authorization = new("Bearer", "nao-emitido");

        var resposta = await NeoXApiFactory.GraphQl(client, "{ healthDb }");

        Assert.Equal("AUTH_NOT_AUTHENTICATED", (string?)resposta["errors"]![0]!["extensions"]!["code"]);
    }

    [Fact]
    public async Task CrmPjfSemToken_Recusado()
    {
        var resposta = await _factory.CreateClient().GetAsync("/CrmPjf?IdCrmPfj=1");

        Assert.Equal(HttpStatusCode.Unauthorized, resposta.StatusCode);
    }

    [Fact]
    public async Task ClienteAdicionadoPelaMutation_VoltaPeloCrmPjfEPeloCampoCrmPfj()
    {
        var client = _factory.ClienteComToken();
        var antes = await client.GetStringAsync("/CrmPjf?IdCrmPfj=4321");
        var entrada = await _factory.EntradaMinima("AddClienteCommandInput");
        entrada["idCrmPfj"] = 4321;
        entrada["nomeCliente"] = "Maria da Silva";
        entrada["codLoja"] = new JsonArray(new JsonObject { ["codLoja"] = "1", ["descLoja"] = "Loja 1" });

        var adicionado = await NeoXApiFactory.GraphQl(client, "mutation($input:AddClienteCommandInput!){ addCliente(input:$input) }", new JsonObject { ["input"] = entrada });
        var rest = JsonNode.Parse(await client.GetStringAsync("/CrmPjf?IdCrmPfj=4321"))!;
        var campo = await NeoXApiFactory.GraphQl(client, "{ crmPfj(input:{idCrmPfj:4321}) { idCrmPfj nomeCliente } }");

        Assert.Equal("[]", antes);
        Assert.Null(adicionado["errors"]);
        Assert.True((bool)adicionado["data"]!["addCliente"]!);
        Assert.Equal("Maria da Silva", (string?)rest.AsArray().Single()!["nomeCliente"]);
        Assert.Equal("""{"idCrmPfj":4321,"nomeCliente":"Maria da Silva"}""", campo["data"]!["crmPfj"]!.ToJsonString());
    }

    [Fact]
    public async Task EnderecoNovo_PeloAddPfjEndereco_Gravado()
    {
        // The address entity's input refers to the whole party graph: the smallest input is written out here.
        var resposta = await NeoXApiFactory.GraphQl(_factory.ClienteComToken(), """
            mutation { addPfjEndereco(input: { idBeltaro: 1, endereco: { idPfjEndereco: 0, idBeltaro: 1, idPfj: 1, inativo: false,
              indicaEnderecoUltilizado: false, indicaPrincipal: true, logradouro: "R", numero: "1", bairro: "B", uf: "SP", cep: "01001000" } })
              { nomeEndereco } }
            """);

        Assert.Null(resposta["errors"]);
        Assert.Equal("Endereço Principal", (string?)resposta["data"]!["addPfjEndereco"]!["nomeEndereco"]);
    }

    /// <summary>
    /// Each field runs its own handler on an input made of the smallest value its input type
    /// accepts plus the given values; the answer is the handler's result (data) or the message of
    /// the rule it stopped at ("erro: …").
    /// </summary>
    [Theory]
    [InlineData("atendimento", "{}", "[]")]
    [InlineData("atendimentoClarity", "{}", "[]")]
    [InlineData("atendimentoDocFiscal", "{}", "[]")]
    [InlineData("atendimentoMonitoria", "{}", "[]")]
    [InlineData("authentication", "{}", """{"__typename":"AuthenticationView"}""")]
    [InlineData("crmPfj", "{}", "null")]
    [InlineData("healthDb", null, "true")]
    [InlineData("ljvCaixaCtrl", "{}", "null")]
    [InlineData("ljvCaixaLancamento", "{}", "null")]
    [InlineData("lnfStatusNotaFiscalDome", "{}", "[]")]
    [InlineData("loteIntegracao", "{}", "0")]
    [InlineData("notaFiscalEntrada", "{}", "[]")]
    [InlineData("notaFiscalEntradaConsumivel", "{}", "null")]
    [InlineData("notaFiscalSaida", "{}", "[]")]
    [InlineData("notaFiscalSaidaConsumivel", "{}", "null")]
    [InlineData("preco", "{}", "[]")]
    [InlineData("stkRomaneioAjuste", "{}", "null")]
    [InlineData("stkSaldoLoteExternoItem", "{}", "erro: Código da Loja não encontrado!")]
    [InlineData("stkSaldoLoteExternoStatus", "{}", "erro: Código da Loja não encontrado!")]
    [InlineData("stkSaldoSkuBloqueado", "{}", "[]")]
    [InlineData("tagRfid", "{}", "null")]
    [InlineData("addChaveNfStatusDome", "{}", "true")]
    [InlineData("addExcecaoImposto", "{}", "erro: CFOP exterior informado não foi encontrad")]
    [InlineData("addFilial", "{}", "erro: Canal venda não encontrado para tipo filial")]
    [InlineData("addKitProduto", "{}", "erro: CriaKitProdutoAsync Error: PrdArtigo não encontrado.")]
    [InlineData("addLjvLancamentoTipo", """{"descNaoFiscal":"SANGRIA"}""", "true")]
    [InlineData("addLjvOperacaoVenda", "{}", "erro: Tabela de Preço \"1\" não encontrada.")]
    [InlineData("addLoteIntegracao", "{}", "true")]
    [InlineData("addNotaFiscalCupomReferenciado", "{}", "null")]
    [InlineData("addNotaFiscalEntrada", "{}", "erro: There is an error in XML document (1, 1).")]
    [InlineData("addNotaFiscalInutilizada", "{}", "erro: Dados da Filial \"1\" não encontrados.")]
    [InlineData("addNotaFiscalPagamento", "{}", "erro: Index was outside the bounds of the array")]
    [InlineData("addNotaFiscalSaida", "{}", "erro: Nota não foi autorizada!")]
    [InlineData("addNotaFiscalXml", "{}", """[{"__typename":"LnfNotaFiscalXml"}]""")]
    [InlineData("addPedidoVenda", "{}", "erro: Pedido: '1' contém loja inválida: '1'")]
    [InlineData("addPrdItemFiscal", "{}", "erro: Código da Unidade Medida \"1\" não encontrado!")]
    [InlineData("addPrecoRemarcacao", "{}", "erro: Bandeira Rede - Código: [1] inválida.")]
    [InlineData("addProduto", "{}", "erro: CriaProdutoSkuCodigoBarra Error: Produtos")]
    [InlineData("addProdutoAtributos", "{}", "true")]
    [InlineData("addProdutoFotos", "{}", "erro: Classificador “FOTO” não encontrado.")]
    [InlineData("addProdutoMercadologico", "{}", "erro: Relational-specific methods can only be used when the context is using a relational database provider.")]
    [InlineData("addStkSaldoBloqueadoLoteExterno", "{}", "erro: A lista de itens está vazia.")]
    [InlineData("addStkSaldoLoteExterno", "{}", "erro: Código da Loja não encontrado!")]
    [InlineData("addTabelaPreco", "{}", "erro: Tabela de Preço não cadastrada para integração. As tabelas devem possuir o mesmo Código nos 2 sistemas e cadastro na tela 'Controle de Integração de Tabela de Preço' no Beltaro UX.")]
    [InlineData("addTbcTransportadora", "{}", """{"__typename":"TbcTransportadora"}""")]
    [InlineData("addTagRfid", "{}", "erro: Filial: 1 não encontrada.")]
    [InlineData("deleteProdutoFotosExclusao", "{}", "true")]
    [InlineData("updateChaveNfStatusDome", "{}", "erro: Registro sem número de Nota Fiscal Entrada / Saída / Doc Fiscal - Chave Status da Nota: '1'")]
    public async Task CampoChegaAoSeuHandler(string campo, string? valores, string esperado)
    {
        var resposta = await Executa(_factory, campo, valores);

        if (esperado.StartsWith("erro: "))
        {
            Assert.StartsWith(esperado["erro: ".Length..], (string?)resposta["errors"]?[0]?["message"]);
        }
        else
        {
            Assert.Null(resposta["errors"]);
            Assert.Equal(esperado, resposta["data"]![campo]?.ToJsonString() ?? "null");
        }
    }

    /// <summary>
    /// Runs the field with the input "valores" laid over the smallest input its type accepts
    /// (no input when null); an object result is read as its __typename.
    /// </summary>
    private static async Task<JsonNode> Executa(NeoXApiFactory factory, string campo, string? valores)
    {
        var client = factory.ClienteComToken();
        var schema = (await factory.Services.GetRequiredService<IRequestExecutorProvider>().GetExecutorAsync()).Schema;
        var raiz = schema.Types.GetType<ObjectType>("Query").Fields.ContainsField(campo) ? "query" : "mutation";
        var field = schema.Types.GetType<ObjectType>(raiz == "query" ? "Query" : "Mutation").Fields[campo];
        var selecao = field.Type.NamedType() is ObjectType ? "{ __typename }" : "";
        if (valores is null)
        {
            return await NeoXApiFactory.GraphQl(client, $"{raiz} {{ {campo} {selecao} }}");
        }

        var tipo = field.Arguments["input"].Type.NamedType().Name;
        var entrada = await factory.EntradaMinima(tipo);
        foreach (var (nome, valor) in JsonNode.Parse(valores)!.AsObject())
        {
            entrada[nome] = valor?.DeepClone();
        }

        return await NeoXApiFactory.GraphQl(client, $"{raiz}($input:{tipo}!){{ {campo}(input:$input) {selecao} }}", new JsonObject { ["input"] = entrada });
    }
}
