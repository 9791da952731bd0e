using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Infrastructure.EntityFramework.Queries;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Infrastructure;

public class PfjQueryTests
{
    private static TbcTransportadora Transportadora(string cnpj) =>
        new() { NomeTransportadora = "Transp", TbcPfj = new TbcPfj { CnpjCpf = cnpj, CodigoPfj = cnpj, IdBeltaro = 3 } };

    [Fact]
    public void ResolveTransportadoraReturnsTheStoredCarrierAndSavesANewOneOnlyOutsideADryRun()
    {
        using var provider = NeoXInMemory.Build();
        var context = provider.GetRequiredService<NeoXContext>();
        var query = new PfjQuery(context);

        var salva = query.ResolveTransportadora(Transportadora("11222333000181"), false, dryRun: false);
        var encontrada = query.ResolveTransportadora(Transportadora("11222333000181"), false, dryRun: true);
        query.ResolveTransportadora(Transportadora("44555666000199"), false, dryRun: true);

        Assert.Equal(salva.IdTransportadora, encontrada.IdTransportadora);
        Assert.True(encontrada.TbcPfj.IndicaTransportadora);
        Assert.Null(new PfjQuery(context).ByCnpjCpf("44555666000199").AsQueryable().FirstOrDefault());
    }
}
