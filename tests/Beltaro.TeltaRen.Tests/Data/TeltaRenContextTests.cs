/*
 * Checks the TeltaRen and stock contexts and their queries on a provider set up from configuration
 * the same way the API does it. The tests cover three things: how Merge inserts and updates
 * invoices and instalments, how count items and the next ECF document id are read through the
 * registered queries, and how saved branches come back. Each test builds its own service provider
 * through Services. Between a save and the next step, a test clears the change tracker, so that
 * the next Merge or read works against stored rows and not against instances still being tracked.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.TeltaRen.Tests.Data;

public class TeltaRenContextTests
{
    /// <summary>
    /// Registers the context and the queries the way the API does, on the InMemory provider.
    /// </summary>
    private static ServiceProvider Services()
    {
        // The only setting given is the provider name, so InMemory needs no connection string
        // here.
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?> { ["Database:Provider"] = "InMemory" })
            .Build();
        // Both contexts are registered, because the count item query test reads from the stock
        // context.
        return new ServiceCollection()
            .AddErpDatabaseProvider<TeltaRenContext>(configuration)
            .AddErpDatabaseProvider<TeltaRenEstoqueContext>(configuration)
            .AddQuerySpecification()
            .BuildServiceProvider();
    }

    /// <summary>
    /// Two calls with the same branch and number build equal keys, so the second copy can be merged
    /// over the first. The item repeats the header's branch, number and series.
    /// </summary>
    private static LojaNotaFiscal Nota(string filial, string numero) => new()
    {
        CodigoFilial = filial, NfNumero = numero, SerieNf = "1", CodigoCliente = "C1", CodigoFilialDestino = filial,
        NaturezaOperacaoCodigo = "5102", TranspRazaoSocial = "", TranspUf = "", TranspCidade = "", TranspCgc = "",
        TranspInscricao = "", TranspEndereco = "", CodClifor = "", MotivoCancelamentoNfe = "", ProtocoloCancelamentoNfe = "",
        ObsInteresseFisco = "", InformacaoComplementar = "", EmailNfe = "", Transportadora = "",
        LojaNotaFiscalItems =
        {
            new LojaNotaFiscalItem
            {
                CodigoFilial = filial, NfNumero = numero, SerieNf = "1", ItemImpressao = "0001", SubItemTamanho = 1,
                DescricaoItem = "CAMISA", CodigoItem = "P1", Unidade = "UN", TributOrigem = "0", QtdeItem = 2, ValorItem = 59.8m
            }
        }
    };

    [Fact]
    public async Task MergeInsertsANewInvoiceAndUpdatesOnlyChangedColumnsOfAStoredOne()
    {
        using var services = Services();
        var context = services.GetRequiredService<TeltaRenContext>();

        // The first Merge meets no stored row, so the invoice is inserted.
        var nota = Nota("000002", "000777");
        context.Merge(nota);
        await context.SaveChangesAsync();
        // Clearing detaches the first instance, so the second Merge finds only the stored row.
        context.ChangeTracker.Clear();

        // The copy differs from the stored invoice in EmailNfe and in the item value, and in
        // nothing else.
        var alterada = Nota("000002", "000777");
        alterada.EmailNfe = "loja@exemplo.com";
        alterada.LojaNotaFiscalItems.Single().ValorItem = 70m;
        context.Merge(alterada);

        Assert.Equal(EntityState.Modified, context.Entry(alterada).State);
        Assert.True(context.Entry(alterada).Property(n => n.EmailNfe).IsModified);
        // CodigoCliente is "C1" in both copies, so it stays unmodified. Only changed columns are
        // marked for the update.
        Assert.False(context.Entry(alterada).Property(n => n.CodigoCliente).IsModified);
        await context.SaveChangesAsync();
        context.ChangeTracker.Clear();

        // The invoice is reread with its items, because the item value must also have been saved
        // through the merged header.
        var lida = await context.LojaNotaFiscals.Include(n => n.LojaNotaFiscalItems)
            .SingleAsync(n => n.CodigoFilial == "000002" && n.NfNumero == "000777");
        Assert.Equal("loja@exemplo.com", lida.EmailNfe);
        Assert.Equal(70m, lida.LojaNotaFiscalItems.Single().ValorItem);
    }

    [Fact]
    public async Task CountItemsAreLoadedByTheirProductAndColourPairsOnly()
    {
        using var services = Services();
        var context = services.GetRequiredService<TeltaRenEstoqueContext>();
        // The item P1/02 matches the product list and the colour list one at a time, but it is not
        // one of the pairs.
        foreach (var (produto, cor) in new[] { ("P1", "01"), ("P2", "02"), ("P1", "02") })
            context.Add(new ContagemItem { NomeContagem = "PARES", Produto = produto, CorProduto = cor });
        await context.SaveChangesAsync();

        var itens = services.GetRequiredService<IContagemItemQuery>()
            .ByChavePrimariaList("PARES", new List<string> { "P1", "P2" }, new List<string> { "01", "02" }).AsQueryable().ToList();

        // The lists are paired by position: (P1, 01) and (P2, 02). Checking each list on its own
        // would also let P1/02 through.
        Assert.Equal(new[] { "P1/01", "P2/02" }, itens.Select(i => i.Produto + "/" + i.CorProduto).Order());
    }

    [Fact]
    public async Task MergeSavesAChildWhoseKeyEqualsItsParentsKey()
    {
        using var services = Services();
        var context = services.GetRequiredService<TeltaRenContext>();
        LojaVendaParcela Parcela() => new()
        {
            CodigoFilial = "000002", Terminal = "001", LancamentoCaixa = "000010", Parcela = "01", CodigoAdministradora = "", TipoPgto = "C",
            NumeroTitulo = "", Moeda = "R$", Agencia = "", Banco = "", ContaCorrente = "", NumeroAprovacaoCartao = "", ChequeCartao = "",
            NumeroLote = "", Finalizacao = "", RedeControladora = "", ChequeDigito = "", NsuCancelamento = ""
        };
        // The first send stores the instalment without MFE data.
        context.Merge(Parcela());
        await context.SaveChangesAsync();
        context.ChangeTracker.Clear();

        // The instalment is sent again, now with its MFE data under the same four key columns.
        var reenviada = Parcela();
        reenviada.LojaVendaParcelasMfe = new LojaVendaParcelasMfe
        {
            CodigoFilial = "000002", Terminal = "001", LancamentoCaixa = "000010", Parcela = "01", Retorno = "", Cstat = "100"
        };
        context.Merge(reenviada);
        await context.SaveChangesAsync();
        context.ChangeTracker.Clear();

        // A stored Cstat of "100" shows that the child row was saved beside its parent, although
        // both share the same four key columns.
        Assert.Equal("100", (await context.LojaVendaParcelasMves.SingleAsync()).Cstat);
    }

    [Fact]
    public async Task TwoBranchesSavedTogetherBothKeepTheirSharedFiscalHeadOffice()
    {
        using var services = Services();
        var context = services.GetRequiredService<TeltaRenContext>();
        Filial Filial(string nome, string codigo, string matrizFiscal) => new()
        {
            DescricaoFilial = nome, CodFilial = codigo, Clifor = codigo, MatrizFiscal = matrizFiscal, CgcCpf = "", Regiao = "", TipoTributacao = ""
        };
        // The head office's MatrizFiscal is null, so the query for "Matriz" returns only the two
        // stores.
        context.Filiais.AddRange(Filial("Matriz", "000001", null!), Filial("Loja A", "000002", "Matriz"), Filial("Loja B", "000003", "Matriz"));
        await context.SaveChangesAsync();
        context.ChangeTracker.Clear();

        Assert.Equal(["Loja A", "Loja B"], await context.Filiais.Where(f => f.MatrizFiscal == "Matriz").Select(f => f.DescricaoFilial).OrderBy(n => n).ToListAsync());
    }

    [Theory]
    [InlineData("CosmosDB")]
    [InlineData("SqlServer")]
    public void TheContextResolvesInARequestScopeWithScopeValidationOn(string provider)
    {
        // A connection string and a name are supplied, since these providers are configured from
        // them. Only resolution is asserted.
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?>
            {
                ["Database:Provider"] = provider,
                ["Database:ConnectionString"] = "Server=localhost;Database=Loja",
                ["Database:Name"] = "Loja"
            })
            .Build();
        // As the development host builds it: a scoped service taken into a singleton is refused.
        using var services = new ServiceCollection()
            .AddErpDatabaseProvider<TeltaRenContext>(configuration)
            .AddErpDatabaseProvider<TeltaRenEstoqueContext>(configuration)
            .BuildServiceProvider(validateScopes: true);
        // The context is taken from a scope, because scope validation refuses to take a scoped
        // service from the root.
        using var scope = services.CreateScope();

        Assert.NotNull(scope.ServiceProvider.GetRequiredService<TeltaRenContext>());
    }

    [Fact]
    public async Task NextDocumentIdIsTheBranchMaximumPlusOneAndZeroForABlankBranch()
    {
        using var services = Services();
        var context = services.GetRequiredService<TeltaRenContext>();
        // The ids are added out of order, so the result must come from the maximum and not from
        // the last row.
        context.LjDocumentoEcfs.AddRange(
            new LjDocumentoEcf { CodigoFilial = "000009", IdDocumentoEcf = 41, DataHoraEmissao = DateTime.Today },
            new LjDocumentoEcf { CodigoFilial = "000009", IdDocumentoEcf = 7, DataHoraEmissao = DateTime.Today });
        await context.SaveChangesAsync();

        var query = services.GetRequiredService<IDocumentoEcfQuery>();

        // 41 is the largest id of branch 000009, so the next is 41 + 1 = 42.
        Assert.Equal(42, query.NextIdByBranch("000009"));
        // Branch 000010 has no documents, which gives 0 + 1 = 1.
        Assert.Equal(1, query.NextIdByBranch("000010"));
        // A blank branch code returns 0 instead of 1.
        Assert.Equal(0, query.NextIdByBranch(" "));
    }
}
