/*
 * Checks product-attribute handling on an in-memory NeoXContext from DominioInMemory.Build. One
 * test runs AddAtributosProdutoCommandHandler on a subgroup that names its parent group and checks
 * that the group is stored with the subgroup linked under it. The other checks that
 * ProdutoTcsAtributoQuery.FilterTcsAtributoByDicionary matches each attribute on both its
 * definition id and its code. Attribute definitions are seeded through ProdutoTests.Definicao.
 */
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
        using var provider = DominioInMemory.Build(nameof(AtributosProdutoTests));
        var context = provider.GetRequiredService<NeoXContext>();
        // Definitions 7101 and 7102 stand for the group and subgroup names that the command uses.
        context.TcsAtributoDefinicaos.AddRange(ProdutoTests.Definicao(7101, "PRODUTOS_GRUPO"), ProdutoTests.Definicao(7102, "PRODUTOS_SUBGRUPO"));
        await context.SaveChangesAsync();
        var handler = new AddAtributosProdutoCommandHandler(new ProdutoTcsAtributoDefinicaoQuery(context), new ProdutoTcsAtributoQuery(context));

        // Only the subgroup "11" is listed; the group "1"/"Roupas" is named only through the
        // superior fields and must be created from them.
        await handler.Handle(new AddProdutoAtributosCommand
        {
            ProdutosDefinicaoAtributos =
            [
                new ProdutoDefinicao { IdBeltaro = 7, Definicao = "PRODUTOS_SUBGRUPO", CodAtributo = "11", DescAtributo = "Camisas",
                    DefinicaoSuperior = "PRODUTOS_GRUPO", CodAtributoSuperior = "1", DescAtributoSuperior = "Roupas" }
            ]
        });

        var grupo = context.TcsAtributos.Single(a => a.IdBeltaro == 7 && a.IdAtributoDefinicao == 7101);
        var subgrupo = context.TcsAtributos.Single(a => a.IdBeltaro == 7 && a.IdAtributoDefinicao == 7102);
        Assert.Equal(("1", "Roupas"), (grupo.CodAtributo, grupo.DescAtributo));
        // The subgroup's IdAtributoSuperior must point at the group row that was just created.
        Assert.Equal(grupo.IdAtributo, subgrupo.IdAtributoSuperior);
    }

    [Fact]
    public void O_dicionario_traz_so_os_atributos_do_seu_par_de_definicao_e_codigo()
    {
        using var provider = DominioInMemory.Build(nameof(AtributosProdutoTests));
        var context = provider.GetRequiredService<NeoXContext>();
        context.TcsAtributoDefinicaos.AddRange(ProdutoTests.Definicao(7401, "COR"), ProdutoTests.Definicao(7402, "TAMANHO"));
        // Four attributes cross two definitions with two codes: 7401 is COR/"A", 7402 is
        // TAMANHO/"B", 7403 is COR/"B" and 7404 is TAMANHO/"A".
        foreach (var (id, definicao, codigo) in new[] { (7401, 7401, "A"), (7402, 7402, "B"), (7403, 7401, "B"), (7404, 7402, "A") })
        {
            context.TcsAtributos.Add(new TcsAtributo { IdBeltaro = 7, IdAtributo = id, IdAtributoDefinicao = definicao, CodAtributo = codigo, DescAtributo = codigo,
                DescAtributoResumido = codigo, ValorFaixaInicial = "", ValorFaixaFinal = "", ValorPadrao = "" });
        }
        context.SaveChanges();

        // The dictionary maps definition id to code. Only 7401 (COR, "A") and 7402 (TAMANHO, "B")
        // match both halves; 7403 and 7404 each match just one half and must be left out.
        var atributos = new ProdutoTcsAtributoQuery(context).FilterTcsAtributoByDicionary(new Dictionary<int, string> { [7401] = "A", [7402] = "B" });

        Assert.Equal([7401, 7402], atributos.Select(a => a.IdAtributo).OrderBy(id => id).ToList());
    }
}
