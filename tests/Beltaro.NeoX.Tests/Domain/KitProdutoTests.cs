/*
 * Seeds a kit article and a component article, each with one SKU, plus a packaging row that
 * already links kit SKU 110 to component SKU 120 with quantity 1 and 5 in PorcAbsorcaoDesconto. It
 * then sends the kit command with the component SKU listed twice, with quantities 2 and 3. The
 * single packaging row is expected to end with quantity 3, the later entry's value rather than the
 * sum 5, and to keep its 5.
 */
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.CommandHandlers;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

public class KitProdutoTests
{
    [Fact]
    public async Task O_componente_ja_embalado_e_repetido_atualiza_a_quantidade_e_guarda_o_resto()
    {
        using var provider = DominioInMemory.Build(nameof(KitProdutoTests));
        var context = provider.GetRequiredService<NeoXContext>();
        context.AddRange(
            new PrdArtigo { IdBeltaro = 7, IdArtigo = 11, CodArtigo = "KIT", DescArtigo = "KIT", RefMarcaFabricante = "", LxIndicadorMercadoria = "P",
                PrdSkuProdutos = { new PrdSkuProduto { IdBeltaro = 7, IdSku = 110, CodSku = "KIT-U", DescSku = "KIT" } } },
            new PrdArtigo { IdBeltaro = 7, IdArtigo = 12, CodArtigo = "MEIA", DescArtigo = "MEIA", RefMarcaFabricante = "", LxIndicadorMercadoria = "P",
                PrdSkuProdutos = { new PrdSkuProduto { IdBeltaro = 7, IdSku = 120, CodSku = "MEIA-U", DescSku = "MEIA" } } },
            new PrdSkuEmbalagem { IdBeltaro = 7, IdSku = 110, IdSkuUnidadeMenor = 120, Qtde = 1, DescSku = "MEIA", PorcAbsorcaoDesconto = 5 });
        await context.SaveChangesAsync();
        // Clearing the tracker makes the handler load the packaging row through its own query
        // instead of reusing the instance seeded here.
        context.ChangeTracker.Clear();
        var handler = new AddKitProdutoCommandHandler(context);

        await handler.Handle(new AddKitProdutoCommand
        {
            IdBeltaro = 7, CodArtigo = "KIT",
            Item = [new() { CodSku = "MEIA-U", Qtde = 2 }, new() { CodSku = "MEIA-U", Qtde = 3 }]
        });

        // SingleAsync also fails if the repeated component added a second packaging row.
        var embalagem = await context.PrdSkuEmbalagens.AsNoTracking().SingleAsync();
        Assert.Equal((3m, (decimal?)5), (embalagem.Qtde, embalagem.PorcAbsorcaoDesconto));
    }
}
