/*
 * Checks the sequences in the EF Core model of NeoXContext built by the in-memory domain provider,
 * reading the design-time model from the context's services.
 */
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Tests.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Infrastructure;

public class NeoXContextTests
{
    [Fact]
    public void As_sequencias_de_produto_ficam_no_esquema_LX_PRD()
    {
        using var provider = DominioInMemory.Build(nameof(NeoXContextTests));
        var model = provider.GetRequiredService<NeoXContext>().GetService<IDesignTimeModel>().Model;

        // Exactly these two names must sit in schema LX_PRD, so a third sequence there fails the
        // test.
        Assert.Equal(["PRD_ARTIGO_SEQ", "PRD_SKU_EMBALAGEM_SEQ"], model.GetSequences().Where(s => s.Schema == "LX_PRD").Select(s => s.Name).OrderBy(n => n));
    }
}
