using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.CommandHandlers;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Infrastructure.EntityFramework.Queries;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

public class AtributosProdutoTests
{
    [Fact]
    public async Task O_subgrupo_e_gravado_abaixo_do_grupo_que_o_comando_nomeia()
    {
        // A store named after this class keeps its rows apart from the API tests' store and from
        // other domain tests.
        using var provider = DominioInMemory.Build(nameof(AtributosProdutoTests));
        var context = provider.GetRequiredService<NeoXContext>();
        // Both definitions must exist before the handler runs, since the command names them by
        // their text.
        context.TcsAtributoDefinicaos.AddRange(ProdutoTests.Definicao(7101, "PRODUTOS_GRUPO"), ProdutoTests.Definicao(7102, "PRODUTOS_SUBGRUPO"));
        await context.SaveChangesAsync();
        var handler = new AddAtributosProdutoCommandHandler(new ProdutoTcsAtributoDefinicaoQuery(context), new ProdutoTcsAtributoQuery(context));

        await handler.Handle(new AddProdutoAtributosCommand
        {
            ProdutosDefinicaoAtributos =
            [
                new ProdutoDefinicao { IdBeltaro = 7, Definicao = "PRODUTOS_SUBGRUPO", CodAtributo = "11", DescAtributo = "Camisas",
                    DefinicaoSuperior = "PRODUTOS_GRUPO", CodAtributoSuperior = "1", DescAtributoSuperior = "Roupas" }
            ]
        });

        // The group is named in the command only as the superior, yet it is created with its code
        // and description.
        var grupo = context.TcsAtributos.Single(a => a.IdBeltaro == 7 && a.IdAtributoDefinicao == 7101);
        var subgrupo = context.TcsAtributos.Single(a => a.IdBeltaro == 7 && a.IdAtributoDefinicao == 7102);
        Assert.Equal(("1", "Roupas"), (grupo.CodAtributo, grupo.DescAtributo));
        Assert.Equal(grupo.IdAtributo, subgrupo.IdAtributoSuperior);
    }
}
