/*
 * Seeds a photo document classifier and an article. It then adds photos 1 and 2 for that article,
 * one after the other, through a single handler over the shared context. Both multimedia rows are
 * expected afterwards, each with its own number and URL, so the second photo is stored beside the
 * first.
 */
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.CommandHandlers;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

public class ProdutoFotosTests
{
    [Fact]
    public async Task A_segunda_foto_do_artigo_e_gravada_ao_lado_da_primeira()
    {
        using var provider = DominioInMemory.Build(nameof(ProdutoFotosTests));
        var context = provider.GetRequiredService<NeoXContext>();
        context.AddRange(
            new DocClassificador { IdDocClassificador = 3, DescDocClassificador = "FOTO", IdBeltaro = 7 },
            new PrdArtigo { IdBeltaro = 7, IdArtigo = 11, CodArtigo = "A1", DescArtigo = "CAMISA", RefMarcaFabricante = "", LxIndicadorMercadoria = "P" });
        await context.SaveChangesAsync();
        var handler = new AddProdutoFotosCommandHandler(context);

        foreach (var numero in new[] { 1, 2 })
        {
            // Each photo gets a new Guid, so the two documents never share a UidDocumento.
            await handler.Handle(new AddProdutoFotosCommand { IdBeltaro = 7, CodProduto = "A1", NumeroFoto = numero, UidDocumento = Guid.NewGuid(), Url = $"foto{numero}.jpg" });
        }

        // The formatted strings are ordered in memory, so the check does not depend on the order
        // in which the store returns rows.
        Assert.Equal(new[] { "1:foto1.jpg", "2:foto2.jpg" }, context.DocMultimidia.Select(d => $"{d.NumeroFoto}:{d.Url}").AsEnumerable().Order());
    }
}
