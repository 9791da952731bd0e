/*
 * Runs the fiscal-item handler against a context built on its own in-memory store. The store is
 * seeded with the unit, finality, fiscal classification, origin and CEST rows that the command
 * refers to. The command passes codes and descriptions rather than entity ids. A single new item
 * is expected with code IF-1 and IdBeltaro 7, although the command sets no IdBeltaro.
 */
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.Integracao.Security.Helpers;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.CommandHandlers;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Infrastructure.EntityFramework.Queries;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

public class PrdItemFiscalTests
{
    [Fact]
    public async Task O_item_fiscal_de_codigo_novo_e_gravado_com_esse_codigo()
    {
        using var provider = DominioInMemory.Build(nameof(PrdItemFiscalTests));
        // This context is built directly over BancoSemTransacao instead of being taken from the
        // provider. It takes the provider's configuration, but its options ignore the InMemory
        // transaction warning.
        using var context = new NeoXContext(new BancoSemTransacao(nameof(PrdItemFiscalTests)), provider.GetRequiredService<IConfiguration>());
        // The finality is seeded with id 0, and the command names it only by its description
        // "Venda".
        context.AddRange(
            new TbcUnidadeMedida { IdBeltaro = 7, IdUnidadeMedida = 1, SimboloUnidade = "UN", NomeUnidade = "UNIDADE", NomeUnidadePlural = "UNIDADES" },
            new LcfFinalidade { IdFinalidade = 0, DescFinalidade = "Venda" },
            new LcfClassificacaoFiscal { IdClassifFiscal = 90, CodClassifFiscal = "61091000", DescClassifFiscal = "CAMISETAS" },
            new LcfOrigemMercadoria { IdOrigemMercadoria = 1, CodOrigemMercadoria = "0", DescOrigemMercadoria = "NACIONAL" },
            new LcfCodEspecificadorSt { IdCest = 5, CodCest = "2806300", DescCest = "CEST" });
        await context.SaveChangesAsync();
        var handler = new AddPrdItemFiscalCommandHandler(context, new BusinessHelper(provider.GetRequiredService<IConfiguration>(), new HttpContextAccessor()),
            new PrdItemFiscalQuery(context), new TbcUnidadeMedidasQuery(context), new LcfClassificacaoFiscalQuery(context),
            new LcfCodEspecificadorStQuery(context), new LcfFinalidadeQuery(context), new LcfOrigemMercadoriaQuery(context));

        // Handle returns a bool, and true is expected for an item code that has no stored item
        // yet.
        Assert.True(await handler.Handle(new AddPrdItemFiscalCommand
        {
            CodUnidadeMedida = "UN", DescFinalidade = "Venda", CodItemFiscal = "IF-1", DescItemFiscal = "CAMISA", IdOrigemMercadoria = 0,
            CodClassifFiscal = "61091000", IdCest = 5, LxIndicadorMercadoria = "P"
        }));

        // Single also fails if the handler wrote more than one item.
        var item = context.PrdItemFiscals.Single();
        Assert.Equal(("IF-1", 7), (item.CodItemFiscal, item.IdBeltaro));
    }
}

/// <summary>
/// The test's own store, where a transaction does nothing, as the API's InMemory provider has it.
/// </summary>
file sealed class BancoSemTransacao(string nome) : IDatabaseProviderResolver
{
    /// <summary>
    /// InMemory raises TransactionIgnoredWarning as an error by default. Ignoring it turns
    /// BeginTransaction, Commit and Rollback on this store into no-ops instead of exceptions.
    /// </summary>
    public void Resolve(DbContextOptionsBuilder options) =>
        options.UseInMemoryDatabase(nome).ConfigureWarnings(w => w.Ignore(InMemoryEventId.TransactionIgnoredWarning));
}
