/*
 * Seeds two stores whose codes overlap as text, 112 and 12, and one external lot, 40, on store 12.
 * It then asks the status handler for that lot at store code 12. The answer is expected to carry
 * code 12, so the store is matched by an equal code, not by a code that contains 12.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Domain.QueryHandlers;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Infrastructure.EntityFramework.Queries;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

public class SaldoLoteExternoTests
{
    [Fact]
    public async Task O_lote_e_lido_na_loja_de_codigo_igual_e_nao_na_que_o_contem()
    {
        using var provider = DominioInMemory.Build(nameof(SaldoLoteExternoTests));
        var context = provider.GetRequiredService<NeoXContext>();
        // "112" contains "12" as text, which gives the lookup a wrong candidate to avoid.
        context.AddRange(
            new LjvLoja { IdBeltaro = 7, IdLoja = 112, CodLoja = "112", DescLoja = "LOJA 112" },
            new LjvLoja { IdBeltaro = 7, IdLoja = 12, CodLoja = "12", DescLoja = "LOJA 12" },
            new StkSaldoLoteExterno { IdBeltaro = 7, IdLoja = 12, IdStkSaldoLoteExterno = 40, NumeroLote = "L40", ObsLote = "" });
        await context.SaveChangesAsync();
        var handler = new StkSaldoLoteExternoStatusQueryHandler(provider.GetRequiredService<IMapper>(), new StkSaldoLoteExternoQuery(context), new LjvLojaQuery(context));

        // The request names the store by code, not by id; the handler turns it into a store
        // through LjvLojaQuery.
        var lote = await handler.Handle(new StkSaldoLoteExternoStatusRequestQuery { IdBeltaro = 7, CodLoja = "12", IdLoteExterno = 40 });

        Assert.Equal("12", lote.CodLoja);
    }
}
