/*
 * Tests the handler that adds a tax exception rule, using an in-memory domain provider. Each test
 * builds its provider from its own name and seeds a CFOP row; the second test also seeds a
 * revenue-nature row. It then creates AddExcecaoImpostoCommandHandler from the provider's mapper,
 * scope factory and context, runs Handle and reads the saved rule back by the id Handle returns.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.CommandHandlers;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

public class ExcecaoImpostoTests
{
    /// <summary>
    /// Builds a command for IdBeltaro 7 and tax 1 with the given CFOP code; both sub-commands carry
    /// the same IdBeltaro.
    /// </summary>
    private static AddExcecaoImpostoCommand Comando(string codCfop) => new()
    {
        IdBeltaro = 7, IdImposto = 1, CodCfopErp = codCfop,
        AddLcfImpostoRegraLocalCommand = new AddLcfImpostoRegraLocalCommand { IdBeltaro = 7 },
        AdLcfImpostoRegraAutorizaCommand = new AddLcfImpostoRegraAutorizaCommand { IdBeltaro = 7 }
    };

    [Fact]
    public async Task A_regra_e_gravada_com_o_id_do_cfop_informado_e_seu_local()
    {
        using var provider = DominioInMemory.Build(nameof(A_regra_e_gravada_com_o_id_do_cfop_informado_e_seu_local));
        var context = provider.GetRequiredService<NeoXContext>();
        context.LcfCodigoFiscalOperacoes.Add(new LcfCodigoFiscalOperacao { IdCfop = 51, CodCfop = "5102", DescCfop = "Venda" });
        await context.SaveChangesAsync();
        var handler = new AddExcecaoImpostoCommandHandler(provider.GetRequiredService<IMapper>(), provider.GetRequiredService<IServiceScopeFactory>(), context);

        // The code is padded with spaces, yet the rule must still get IdCfop 51 from the row
        // seeded with "5102".
        var id = await handler.Handle(Comando(" 5102 "));

        var regra = context.LcfImpostoRegra.Single(r => r.IdImpostoRegra == id);
        Assert.Equal((short?)51, regra.IdCfopExterior);
        // The local row must carry the rule's own UidImpostoRegra.
        Assert.Equal(regra.UidImpostoRegra, regra.LcfImpostoRegraLocal.UidImpostoRegra);
    }

    [Fact]
    public async Task A_natureza_da_receita_e_buscada_na_sua_tabela()
    {
        using var provider = DominioInMemory.Build(nameof(A_natureza_da_receita_e_buscada_na_sua_tabela));
        var context = provider.GetRequiredService<NeoXContext>();
        context.LcfCodigoFiscalOperacoes.Add(new LcfCodigoFiscalOperacao { IdCfop = 51, CodCfop = "5102", DescCfop = "Venda" });
        context.Add(new LcfNaturezaReceitum { IdNaturezaReceita = 33, CodNaturezaReceita = "101", DescNaturezaReceita = "Receita" });
        await context.SaveChangesAsync();
        var handler = new AddExcecaoImpostoCommandHandler(provider.GetRequiredService<IMapper>(), provider.GetRequiredService<IServiceScopeFactory>(), context);
        var comando = Comando("5102");
        // The command carries the code "101"; the rule must hold 33, the id of the row seeded with
        // that code.
        comando.NaturezaReceita = "101";

        var id = await handler.Handle(comando);

        Assert.Equal(33, context.LcfImpostoRegra.Single(r => r.IdImpostoRegra == id).IdNaturezaReceita);
    }
}
