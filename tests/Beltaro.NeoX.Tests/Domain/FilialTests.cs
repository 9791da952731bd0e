/*
 * Checks that adding a head-office branch through AddFilialCommandHandler makes the branch its own
 * accounting head office. It runs on an InMemory store named after the class.
 */
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.CommandHandlers;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

public class FilialTests
{
    [Fact]
    public async Task A_nova_matriz_aponta_para_si_mesma()
    {
        using var provider = DominioInMemory.Build(nameof(FilialTests));
        var context = provider.GetRequiredService<NeoXContext>();
        // Seeds a sales channel, a parameter value and a network flag for IdBeltaro 7, the same
        // IdBeltaro the command uses.
        context.AddRange(
            new LjvCanalVendum { IdBeltaro = 7, IdLjvCanalVenda = 1, CodCanalVenda = "1", DescCanalVenda = "LOJA" },
            new TcsParametroValor { IdBeltaro = 7, IdParametro = 450981, IdParametroValor = 1, ValorParametro = "01" },
            new TbcBandeiraRede { IdBeltaro = 7, IdBandeiraRede = 40, CodBandeiraRede = "01", DescBandeiraRede = "REDE" });
        await context.SaveChangesAsync();
        var handler = new AddFilialCommandHandler(context);

        await handler.Handle(new AddFilialCommand
        {
            IdBeltaro = 7, CodigoPfj = "F1", RazaoSocialNomeCompleto = "MATRIZ LTDA", NomeFantasiaApelido = "MATRIZ", CnpjCpf = "65000000000100",
            IdRegimeTributario = 1, TipoFilial = "LOJA", TipoTributacao = "LUCRO REAL", IsMatriz = true, IndicaFilial = true
        });

        // Single also asserts that the handler created exactly one branch row.
        var filial = context.TbcFiliais.Single();
        Assert.Equal(filial.IdFilialPfj, filial.IdMatrizContabilPfj);
    }
}
