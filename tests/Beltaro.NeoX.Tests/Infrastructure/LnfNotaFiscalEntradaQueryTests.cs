/*
 * Saves an entry invoice with one item into an in-memory store. It reads the invoice back through
 * the query, using the id it holds after saving. Exactly one invoice is expected, holding exactly
 * its one item, so the query must also load the item collection.
 */
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Infrastructure.EntityFramework.Queries;
using Beltaro.NeoX.Tests.Domain;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Infrastructure;

public class LnfNotaFiscalEntradaQueryTests
{
    [Fact]
    public async Task NotaFiscalEntradaWithAnItemIsReadBackWithItsItem()
    {
        using var provider = DominioInMemory.Build(nameof(LnfNotaFiscalEntradaQueryTests));
        var context = provider.GetRequiredService<NeoXContext>();
        var nota = new LnfNotaFiscalEntrada { NfNumero = 123, NfSerie = "1", IdFilialPfj = 7 };
        nota.LnfNotaFiscalItemEntradas.Add(new LnfNotaFiscalItemEntrada { ItemSequencia = 1, CodItemFiscal = "P1", DescItemFiscal = "Produto", QtdeItem = 2, ValorItem = 10m });
        context.Add(nota);
        context.SaveChanges();

        // The id is read after SaveChanges, once the invoice has been stored.
        var lidas = await new LnfNotaFiscalEntradaQuery(context).GetNotaFiscalEntradasByIdNotaFiscalEntrada(nota.IdNotaFiscalEntrada);

        var item = Assert.Single(Assert.Single(lidas).LnfNotaFiscalItemEntradas);
        Assert.Equal("Produto", item.DescItemFiscal);
    }
}
