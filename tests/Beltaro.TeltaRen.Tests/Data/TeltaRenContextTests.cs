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
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?> { ["Database:Provider"] = "InMemory" })
            .Build();
        return new ServiceCollection()
            .AddErpDatabaseProvider<TeltaRenContext>(configuration)
            .AddQuerySpecification()
            .BuildServiceProvider();
    }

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
    public async Task SavesAndReadsBackRetailCustomerAndInvoiceThroughTheQueries()
    {
        using var services = Services();
        var context = services.GetRequiredService<TeltaRenContext>();

        context.ClientesVarejos.Add(new ClientesVarejo { CodigoCliente = "11122233344", ClienteVarejo = "MARIA", CpfCgc = "11122233344", PfPj = true });
        context.LojaNotaFiscals.Add(Nota("000001", "000123"));
        await context.SaveChangesAsync();

        var cliente = await services.GetRequiredService<IClientesVarejoQuery>()
            .ByCpfCpnjWhere("11122233344").AsQueryable().SingleAsync();
        var nota = await services.GetRequiredService<ILojaNotaFiscalQuery>()
            .ByPkNf("000001", "000123", "1").AsQueryable().Include(n => n.LojaNotaFiscalItems).SingleAsync();

        Assert.Equal("MARIA", cliente.ClienteVarejo);
        var item = Assert.Single(nota.LojaNotaFiscalItems);
        Assert.Equal(59.8m, item.ValorItem);
    }

    [Fact]
    public async Task RetailCustomerQueryGivesNothingForAnEmptyCode()
    {
        using var services = Services();
        var context = services.GetRequiredService<TeltaRenContext>();
        context.ClientesVarejos.Add(new ClientesVarejo { CodigoCliente = "55566677788", ClienteVarejo = "JOAO", PfPj = true });
        await context.SaveChangesAsync();

        var query = services.GetRequiredService<IClientesVarejoQuery>();

        Assert.Empty(await query.ByCodigoCliente("").AsQueryable().ToListAsync());
    }

    [Fact]
    public async Task MergeInsertsANewInvoiceAndUpdatesOnlyChangedColumnsOfAStoredOne()
    {
        using var services = Services();
        var context = services.GetRequiredService<TeltaRenContext>();

        var nota = Nota("000002", "000777");
        context.Merge(nota);
        await context.SaveChangesAsync();
        context.ChangeTracker.Clear();

        var alterada = Nota("000002", "000777");
        alterada.EmailNfe = "loja@exemplo.com";
        alterada.LojaNotaFiscalItems.Single().ValorItem = 70m;
        context.Merge(alterada);

        Assert.Equal(EntityState.Modified, context.Entry(alterada).State);
        Assert.True(context.Entry(alterada).Property(n => n.EmailNfe).IsModified);
        Assert.False(context.Entry(alterada).Property(n => n.CodigoCliente).IsModified);
        await context.SaveChangesAsync();
        context.ChangeTracker.Clear();

        var lida = await context.LojaNotaFiscals.Include(n => n.LojaNotaFiscalItems)
            .SingleAsync(n => n.CodigoFilial == "000002" && n.NfNumero == "000777");
        Assert.Equal("loja@exemplo.com", lida.EmailNfe);
        Assert.Equal(70m, lida.LojaNotaFiscalItems.Single().ValorItem);
    }

    [Fact]
    public async Task NextDocumentIdIsTheBranchMaximumPlusOneAndZeroForABlankBranch()
    {
        using var services = Services();
        var context = services.GetRequiredService<TeltaRenContext>();
        context.LjDocumentoEcfs.AddRange(
            new LjDocumentoEcf { CodigoFilial = "000009", IdDocumentoEcf = 41, DataHoraEmissao = DateTime.Today },
            new LjDocumentoEcf { CodigoFilial = "000009", IdDocumentoEcf = 7, DataHoraEmissao = DateTime.Today });
        await context.SaveChangesAsync();

        var query = services.GetRequiredService<IDocumentoEcfQuery>();

        Assert.Equal(42, query.NextIdByBranch("000009"));
        Assert.Equal(1, query.NextIdByBranch("000010"));
        Assert.Equal(0, query.NextIdByBranch(" "));
    }

    [Fact]
    public async Task OutgoingPaymentConditionShowsTheInstalmentsOfThePaymentCondition()
    {
        using var services = Services();
        var context = services.GetRequiredService<TeltaRenContext>();
        context.FormaPgtos.Add(new FormaPgto
        {
            CondicaoPgto = "930", DescCondPgto = "30/60", NumeroParcelas = 2,
            FormaPgtoParcelas =
            {
                new FormaPgtoParcela { CondicaoPgto = "930", Parcela = 1, DiasParcela = 30, Porcentagem = 50m },
                new FormaPgtoParcela { CondicaoPgto = "930", Parcela = 2, DiasParcela = 60, Porcentagem = 50m }
            }
        });
        await context.SaveChangesAsync();

        var condicao = await services.GetRequiredService<ICondSaidasPgtosDbQuery>().AsQueryable()
            .SingleAsync(c => c.CondicaoPgto == "930");

        Assert.Equal(60, condicao.Parcela2);
        Assert.Equal(50m, condicao.Porcentagem2);
        Assert.Null(condicao.Parcela3);
    }
}
