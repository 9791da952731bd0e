/*
 * Sends requests to the NeoX API hosted by NeoXApiFactory, over GraphQL and over the REST route
 * /CrmPjf. The tests cover token refusal, a client added by mutation and read back, a rejected
 * mutation that must not hinder the next one, and sales written straight into storage by
 * GravaVenda and read back with their related data. A theory also sends one request to each listed
 * Query or Mutation field and checks that it reaches its handler. Executa finds a field's root
 * type and input type in the executor's schema, builds the smallest input through EntradaMinima,
 * lays the given values over it and sends the request. All tests in the class share one factory
 * instance, so each writes under its own ids (4321, 902, 903, 950, F70).
 */
using System.Net;
using System.Text.Json.Nodes;
using Beltaro.NeoX.Entity;
using HotChocolate.Execution;
using HotChocolate.Types;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Api;

public class NeoXApiTests : IClassFixture<NeoXApiFactory>
{
    /// <summary>
    /// xUnit shares this one instance across every test in the class, so data written by one test
    /// is visible to the others.
    /// </summary>
    private readonly NeoXApiFactory _factory;

    public NeoXApiTests(NeoXApiFactory factory) => _factory = factory;

    [Fact]
    public async Task TokenNaoEmitidoPeloServico_Recusado()
    {
        var client = _factory.CreateClient();
        // The factory never issued this bearer token, so the GraphQL error must carry the code
        // AUTH_NOT_AUTHENTICATED.
        client.DefaultRequestHeaders.Authorization = new("Bearer", "nao-emitido");

        var resposta = await NeoXApiFactory.GraphQl(client, "{ healthDb }");

        Assert.Equal("AUTH_NOT_AUTHENTICATED", (string?)resposta["errors"]![0]!["extensions"]!["code"]);
    }

    [Fact]
    public async Task CrmPjfSemToken_Recusado()
    {
        // No Authorization header is sent, so the REST route must answer 401.
        var resposta = await _factory.CreateClient().GetAsync("/CrmPjf?IdCrmPfj=1");

        Assert.Equal(HttpStatusCode.Unauthorized, resposta.StatusCode);
    }

    [Fact]
    public async Task ClienteAdicionadoPelaMutation_VoltaPeloCrmPjfEPeloCampoCrmPfj()
    {
        var client = _factory.ClienteComToken();
        // This is read before the mutation to show that id 4321 starts absent ("[]").
        var antes = await client.GetStringAsync("/CrmPjf?IdCrmPfj=4321");
        // EntradaMinima supplies the smallest input the type accepts; only the id, the name, the
        // store list and the child lists are set on top of it.
        var entrada = await _factory.EntradaMinima("AddClienteCommandInput");
        entrada["idCrmPfj"] = 4321;
        entrada["nomeCliente"] = "Maria da Silva";
        entrada["codLoja"] = new JsonArray(new JsonObject { ["codLoja"] = "1", ["descLoja"] = "Loja 1" });
        var enderecos = new JsonArray();
        // There are two addresses, numbered "10" and "20", and they must come back in that order.
        foreach (var numero in new[] { "10", "20" })
        {
            var endereco = await _factory.EntradaMinima("AddEnderecoCommandInput");
            endereco["numero"] = numero;
            enderecos.Add(endereco);
        }
        entrada["crmPfjEnderecos"] = enderecos;
        // The phone and e-mail stay at their minimal values, which come back as "1" in the
        // expected JSON.
        entrada["crmPfjTelefones"] = new JsonArray(await _factory.EntradaMinima("AddTelefoneCommandInput"));
        entrada["crmPfjEndEletronicos"] = new JsonArray(await _factory.EntradaMinima("AddEnderecoEletronicoCommandInput"));

        var adicionado = await NeoXApiFactory.GraphQl(client, "mutation($input:AddClienteCommandInput!){ addCliente(input:$input) }", new JsonObject { ["input"] = entrada });
        var rest = JsonNode.Parse(await client.GetStringAsync("/CrmPjf?IdCrmPfj=4321"))!;
        // This reads the same client through the GraphQL crmPfj field, whose child lists have
        // singular names (crmPfjEndereco, crmPfjTelefone, crmPfjEndEletronico).
        var campo = await NeoXApiFactory.GraphQl(client,
            "{ crmPfj(input:{idCrmPfj:4321}) { idCrmPfj nomeCliente crmPfjEndereco { numero } crmPfjTelefone { telefone } crmPfjEndEletronico { enderecoEletronico } } }");

        Assert.Equal("[]", antes);
        Assert.Null(adicionado["errors"]);
        Assert.True((bool)adicionado["data"]!["addCliente"]!);
        Assert.Equal("Maria da Silva", (string?)rest.AsArray().Single()!["nomeCliente"]);
        // The comparison is on the exact JSON text, so both field order and array order count.
        Assert.Equal("""{"idCrmPfj":4321,"nomeCliente":"Maria da Silva","crmPfjEndereco":[{"numero":"10"},{"numero":"20"}],"crmPfjTelefone":[{"telefone":"1"}],"crmPfjEndEletronico":[{"enderecoEletronico":"1"}]}""",
            campo["data"]!["crmPfj"]!.ToJsonString());
    }

    [Fact]
    public async Task LancamentoTipoRecusado_NaoDeixaRastroParaOSeguinte()
    {
        // Both requests use idIntegracaoExterno "13". The first fails the required-property check
        // on descNaoFiscal, and the second must still succeed afterwards.
        var recusado = await Executa(_factory, "addLjvLancamentoTipo", """{"idIntegracaoExterno":"13","descNaoFiscal":null}""");
        var aceito = await Executa(_factory, "addLjvLancamentoTipo", """{"idIntegracaoExterno":"13","descNaoFiscal":"SANGRIA"}""");

        Assert.StartsWith("Required properties '{'DescNaoFiscal'}' are missing", (string?)recusado["errors"]![0]!["message"]);
        Assert.True((bool)aceito["data"]!["addLjvLancamentoTipo"]!);
    }

    [Fact]
    public async Task VendaComSku_VoltaPeloAtendimentoComCodigosDeBarrasEEnderecoDoCliente()
    {
        // This stores sale 902 with SKU barcodes "9021" and "9022" (the id followed by the item
        // number) and a client address numbered "10".
        GravaVenda(902);

        var resposta = await NeoXApiFactory.GraphQl(_factory.ClienteComToken(),
            "{ atendimento(input:{idAtendimento:902}) { crmPfj { crmPfjEndereco { numero } } ljvAtendimentoItems { prdSkuProduto { prdSkuCodigoBarras { codigoBarra } } } } }");

        Assert.Equal("""[{"crmPfj":{"crmPfjEndereco":[{"numero":"10"}]},"ljvAtendimentoItems":[{"prdSkuProduto":{"prdSkuCodigoBarras":[{"codigoBarra":"9021"}]}},{"prdSkuProduto":{"prdSkuCodigoBarras":[{"codigoBarra":"9022"}]}}]}]""",
            resposta["data"]!["atendimento"]!.ToJsonString());
    }

    [Fact]
    public async Task VendaNaoCancelada_VoltaSemValorCancelado()
    {
        // GravaVenda sets no cancelled value, and the field must come back as 0, not null.
        GravaVenda(950);

        var resposta = await NeoXApiFactory.GraphQl(_factory.ClienteComToken(), "{ atendimento(input:{idAtendimento:950}) { valorCancelado } }");

        Assert.Equal("""[{"valorCancelado":0}]""", resposta["data"]!["atendimento"]!.ToJsonString());
    }

    [Fact]
    public async Task DocumentoFiscalDaVenda_VoltaComSuaNotaDeSaida()
    {
        GravaVenda(903);

        // The sale's document points at note 903 through ExIdNotaFiscal, and that note's NfNumero
        // is also 903.
        var resposta = await NeoXApiFactory.GraphQl(_factory.ClienteComToken(),
            "{ atendimentoDocFiscal(input:{idAtendimento:903}) { numeroDocumento lnfNotaFiscalSaida { nfNumero } } }");

        Assert.Equal("""[{"numeroDocumento":903,"lnfNotaFiscalSaida":{"nfNumero":903}}]""", resposta["data"]!["atendimentoDocFiscal"]!.ToJsonString());
    }

    /// <summary>
    /// A sale of two items with a SKU and its barcode, a payment, a client with an address, and a
    /// fiscal document naming the sale's outgoing note; its ids and numbers are derived from id (its
    /// store code has no "1", which the theory's store lookups search for).
    /// </summary>
    private void GravaVenda(long id)
    {
        // One seller serves as both period manager and cashier. The id is cast to int for the
        // seller, store and terminal ids.
        var vendedor = new LjvVendedor { IdVendedor = (int)id, CodVendedor = "V", IdBeltaro = 1, IdLoja = (int)id };
        var venda = new LjvAtendimento
        {
            IdAtendimento = id, NumeroAtendimento = $"{id}", IdBeltaro = 1, IdMelravia = 1, ValorMercadoriaServico = id,
            CrmPfj = new CrmPfj { IdCrmPfj = id, CnpjCpf = $"{id}", CodigoPfj = $"{id}", PfPj = true, CrmPfjEnderecos = { new CrmPfjEndereco { Logradouro = "RUA A", Numero = "10" } } },
            LjvLoja = new LjvLoja { IdLoja = (int)id, CodLoja = $"{id}", DescLoja = "LOJA", IdBeltaro = 1 },
            LjvCaixaCtrl = new LjvCaixaCtrl { IdCaixaCtrl = id, IdBeltaro = 1, LjvTerminal = new LjvTerminal { IdTerminal = (int)id, CodTerminal = "T", DescTerminal = "T" },
                LjvVendedorGerentePeriodo = vendedor, LjvVendedorOperadorCaixa = vendedor },
            LjvAtendimentoPgtos = { new LjvAtendimentoPgto { IdAtendimentoPgto = id, IdBeltaro = 1, LjvTipoPgto = new LjvTipoPgto { LxIdTipoPgto = (byte)(id % 100), DescTipoPgto = "DINHEIRO", SiglaTipoPgto = "DH" } } },
            LjvAtendimentoDocFiscais = { new LjvAtendimentoDocFiscal { IdAtendimentoDocFiscal = id, IdBeltaro = 1, NumeroDocumento = id, ModeloDocumento = "55", SerieDocumento = "1", ExIdNotaFiscal = id } }
        };
        // Item, SKU and barcode ids are id * 10 + n, so sale 902 gets 9021 and 9022; the barcode
        // text "{id}{n}" gives the same digits.
        foreach (var n in new[] { 1, 2 })
        {
            var sku = new PrdSkuProduto { IdSku = (int)id * 10 + n, CodSku = $"{id}{n}", DescSku = "SKU", IdBeltaro = 1,
                PrdSkuCodigoBarras = { new PrdSkuCodigoBarra { IdSkuCodigoBarra = id * 10 + n, CodigoBarra = $"{id}{n}", IdBeltaro = 1 } } };
            venda.LjvAtendimentoItems.Add(new LjvAtendimentoItem { IdAtendimentoItem = id * 10 + n, SeqItem = (short)n, IdBeltaro = 1, LxTipoItem = 1, PrdSkuProduto = sku });
        }

        // The outgoing note links back to the sale through ExIdAtendimento = id. The issuer's and
        // recipient's CNPJ and code are prefixed "E" and "D" so the two PFJs differ.
        _factory.Grava(venda, new LnfNotaFiscalSaida
        {
            IdNotaFiscalSaida = id, NfNumero = id, NfSerie = "1", IdBeltaro = 1,
            TbcPfjEmissor = new TbcPfj { CnpjCpf = $"E{id}", CodigoPfj = $"E{id}", IdBeltaro = 1 },
            TbcPfjDestinatario = new TbcPfj { CnpjCpf = $"D{id}", CodigoPfj = $"D{id}", IdBeltaro = 1 },
            LnfNotaFiscalAtendimentos = { new LnfNotaFiscalAtendimento { IdNotaFiscalAtendimento = (int)id, ExIdAtendimento = id } }
        });
    }

    /// <summary>
    /// Each field runs its own handler on an input made of the smallest value its input type
    /// accepts plus the given values; the answer is the handler's result (data) or the message of
    /// the rule it stopped at ("erro: …").
    /// </summary>
    [Theory]
    [InlineData("atendimentoClarity", "{}", "[]")]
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
    [InlineData("addLjvOperacaoVenda", "{}", "erro: Tabela de Preço \"1\" não encontrada.")]
    [InlineData("addLoteIntegracao", "{}", "true")]
    [InlineData("addNotaFiscalEntrada", "{}", "erro: There is an error in XML document (1, 1).")]
    [InlineData("addNotaFiscalInutilizada", "{}", "erro: Dados da Filial \"1\" não encontrados.")]
    [InlineData("addNotaFiscalSaida", "{}", "erro: Nota não foi autorizada!")]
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
    [InlineData("addTagRfid", "{}", "erro: Filial: 1 não encontrada.")]
    [InlineData("deleteProdutoFotosExclusao", "{}", "true")]
    [InlineData("updateChaveNfStatusDome", "{}", "erro: Registro sem número de Nota Fiscal Entrada / Saída / Doc Fiscal - Chave Status da Nota: '1'")]
    public async Task CampoChegaAoSeuHandler(string campo, string? valores, string esperado)
    {
        // The request is built by Executa from the field's schema, so adding a row here needs no
        // query text.
        var resposta = await Executa(_factory, campo, valores);

        // A result prefixed "erro: " means the field must fail. The message only has to start with
        // the text after the prefix, so a long message can be cut short.
        if (esperado.StartsWith("erro: "))
        {
            Assert.StartsWith(esperado["erro: ".Length..], (string?)resposta["errors"]?[0]?["message"]);
        }
        else
        {
            Assert.Null(resposta["errors"]);
            // A null data value is compared as the text "null", which is why crmPfj and similar
            // fields expect "null".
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
        // The field is first looked up in Query; if it is not there, it is taken to be a Mutation.
        // Fields[campo] on the next line throws if the name is in neither.
        var raiz = schema.Types.GetType<ObjectType>("Query").Fields.ContainsField(campo) ? "query" : "mutation";
        var field = schema.Types.GetType<ObjectType>(raiz == "query" ? "Query" : "Mutation").Fields[campo];
        // NamedType unwraps list and non-null wrappers. An object result needs a selection set, so
        // __typename is asked for; scalar and list-of-scalar results get no selection.
        var selecao = field.Type.NamedType() is ObjectType ? "{ __typename }" : "";
        if (valores is null)
        {
            // With no values the field is called without arguments, as healthDb is.
            return await NeoXApiFactory.GraphQl(client, $"{raiz} {{ {campo} {selecao} }}");
        }

        // The input type name is taken from the argument called "input"; a field without that
        // argument would throw here.
        var tipo = field.Arguments["input"].Type.NamedType().Name;
        var entrada = await factory.EntradaMinima(tipo);
        foreach (var (nome, valor) in JsonNode.Parse(valores)!.AsObject())
        {
            // DeepClone is needed because a System.Text.Json node can have only one parent, and
            // the parsed node already belongs to the parsed object. A JSON null sets the property
            // to null.
            entrada[nome] = valor?.DeepClone();
        }

        return await NeoXApiFactory.GraphQl(client, $"{raiz}($input:{tipo}!){{ {campo}(input:$input) {selecao} }}", new JsonObject { ["input"] = entrada });
    }

    [Fact]
    public async Task InutilizacaoDeOutraFilialComOMesmoNumeroInicial_NaoImpedeANova()
    {
        // This stores branch F70 and an existing inutilisation of number 700 in series 7 that
        // belongs to a different branch PFJ (7099).
        _factory.Grava(new TbcFilial { CodigoFilial = "F70", IdMelravia = 1, IdBeltaro = 1, TbcFilialPfj = new TbcPfj { CnpjCpf = "70000000000101", CodigoPfj = "F70", IdBeltaro = 1 } },
            new LnfInutilizacao { NfInicial = 700, NfFinal = 700, IdDocSerie = 7, IdFilialPfj = 7099, IdBeltaro = 1, ProtocoloInutilizacao = "P", Justificativa = "J" });

        // Asking to inutilise 700 to 701 for F70 must succeed, even though 700 is already
        // inutilised under 7099.
        var resposta = await Executa(_factory, "addNotaFiscalInutilizada", """{"codFilial":"F70","idBeltaro":1,"nfInicial":700,"nfFinal":701,"idDocSerie":"7"}""");

        Assert.Null(resposta["errors"]);
        using var scope = _factory.Services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<Beltaro.NeoX.Infrastructure.EntityFramework.NeoXContext>();
        // Single picks the one new record for 700 whose IdFilialPfj is not 7099, and fails if
        // there are none or more than one.
        var nova = context.LnfInutilizacaos.Single(i => i.NfInicial == 700 && i.IdFilialPfj != 7099);
        // One LnfInutilizacaoNf row is expected for each number in the range, 700 and 701, sorted
        // because order is not otherwise fixed.
        Assert.Equal([700L, 701L], context.LnfInutilizacaoNfs.Where(n => n.IdInutilizacao == nova.IdInutilizacao).Select(n => n.NfNumero).OrderBy(n => n).ToList());
    }
}
