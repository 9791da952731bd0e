/*
 * Runs the product import handler against a store given by BancoDoTeste, swapped into a test API
 * host; the handler is created from that host's scoped services. One command builder produces an
 * article with a single colour and one size-P SKU carrying one default barcode, and only the
 * barcode type varies. A type-5 run is expected to throw AppException. A type-1 run on the same
 * handler must then store the article with the seeded class, one banner, both attribute values and
 * the barcode.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.CommandHandlers;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Tests.Api;
using Microsoft.AspNetCore.TestHost;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

// Each lookup of the product import (merchandising category, attribute definitions, banners, grade,
// class group, class, variant, variant level, colour and size attributes, grade positions) inserts a
// missing row through a SQL Server batch (ISqlExecuteRepository.ExecuteSqlRawAsync), which the
// InMemory provider can't run: here every such row is stored beforehand.
public class ProdutoTests
{
    /// <summary>
    /// BandeiraRedes is empty, yet one banner, id 40, is expected on the stored article.
    /// </summary>
    private static AddProdutoCommand Comando(int tipoCodBar) => new()
    {
        IdBeltaro = 7, CodArtigo = "A1", DescArtigo = "CAMISA", IntexGrade = "P-M-G", IntexCodStatusProduto = "1",
        ClassifFiscal = "61091000", LxIndicadorMercadoria = "P", DescricaoNf = "CAMISA", BandeiraRedes = [],
        SkuDefinicaoCores =
        [
            new SkuDefinicaoCor
            {
                // CORES_BASICAS and AZ are the seeded definition 702 and its attribute 7021.
                Definicao1 = "CORES_BASICAS", Valor1 = "AZ", DescricaoValor1 = "AZUL",
                SKUProdutos =
                [
                    new SkuProduto
                    {
                        // PRODUTOS_TAMANHOS and P are the seeded definition 701 and attribute
                        // 7011, which is grade position 801 at position 1 of grade P-M-G.
                        CodSku = "A1-AZ-P", Definicao2 = "PRODUTOS_TAMANHOS", Valor2 = "P", DescricaoValor2 = "PEQUENO", Posicao = 1,
                        SkuExternos = [],
                        SkuCodBarras = [new SkuBarra { CodSkuBarra = "1", CodigoBarra = "7890000000017", CodigoBarraPadrao = true, TipoCodBar = tipoCodBar, PrdSkuFornecedores = [] }]
                    }
                ]
            }
        ]
    };

    [Fact]
    public async Task O_artigo_e_gravado_com_seu_sku_codigo_de_barra_variantes_e_bandeira_padrao()
    {
        // Replacing IDatabaseProviderResolver points the host's NeoXContext at this test's store.
        using var api = new NeoXApiFactory().WithWebHostBuilder(b => b.ConfigureTestServices(s =>
            s.AddSingleton<IDatabaseProviderResolver>(new BancoDoTeste(nameof(ProdutoTests)))));
        using var escopo = api.Services.CreateScope();
        var context = escopo.ServiceProvider.GetRequiredService<NeoXContext>();
        context.AddRange(
            new PrdMercadologico { IdBeltaro = 7, IdPrdMercadologico = 70, CodPrdMercadologico = "_0_0_0_0_0_0", DescPrdMercadologico = "_" },
            Definicao(701, "PRODUTOS_TAMANHOS"), Definicao(702, "CORES_BASICAS"),
            new TcsAtributo { IdBeltaro = 7, IdAtributo = 7011, IdAtributoDefinicao = 701, CodAtributo = "P", DescAtributo = "PEQUENO", DescAtributoResumido = "P", ValorFaixaInicial = "", ValorFaixaFinal = "", ValorPadrao = "" },
            new TcsAtributo { IdBeltaro = 7, IdAtributo = 7021, IdAtributoDefinicao = 702, CodAtributo = "AZ", DescAtributo = "AZUL", DescAtributoResumido = "AZ", ValorFaixaInicial = "", ValorFaixaFinal = "", ValorPadrao = "" },
            new TcsParametroValor { IdBeltaro = 7, IdParametro = 450981, IdParametroValor = 1, ValorParametro = "01 " },
            new TbcBandeiraRede { IdBeltaro = 7, IdBandeiraRede = 40, CodBandeiraRede = "01", DescBandeiraRede = "REDE" },
            new PrdGrade { IdBeltaro = 7, IdGrade = 80, DescGrade = "P-M-G", IdAtributoDefinicao = 701, PrdGradePosicaos = [new PrdGradePosicao { IdBeltaro = 7, IdGradePosicao = 801, IdAtributo = 7011, Posicao = 1 }] },
            new PrdGrupoClasse { IdBeltaro = 7, IdGrupoClasse = 5, DescGrupoClasse = "VESTUÁRIO" },
            new PrdClasse { IdBeltaro = 7, IdClasse = 6, IdGrupoClasse = 5, IdPrdGrupoMercadologico = 9, DescClasse = "Produto Padrão VisualBeltaro", LxIndicadorMercadoria = "P" },
            new PrdClasseVariante { IdBeltaro = 7, IdClasseVariante = 60, IdClasse = 6, DescClasseVariante = "Cor", IdAtributoDefinicaoHorizontal = 701 },
            new PrdClasseVarianteNivel { IdBeltaro = 7, IdPrdClasseVarianteNivel = 600, IdClasseVariante = 60, IdAtributoDefinicao = 702, NivelClasseVariante = 1 },
            new PrdStatus { IdBeltaro = 7, IdStatus = 3, CodStatusErpBeltaro = "1", DescStatus = "ATIVO" },
            new LcfClassificacaoFiscal { IdClassifFiscal = 90, CodClassifFiscal = "61091000", DescClassifFiscal = "CAMISETAS" });
        // Every lookup row is saved before the handler exists, so none of its inserts is needed.
        await context.SaveChangesAsync();
        // Clearing the tracker makes the handler query the seeded rows instead of reusing the
        // instances added above.
        context.ChangeTracker.Clear();
        // ActivatorUtilities fills the constructor from this scope, so the handler's scoped
        // services come from the same scope as the context used above.
        var handler = ActivatorUtilities.CreateInstance<AddProdutoCommandHandler>(escopo.ServiceProvider);

        // The refused run comes first on the same handler. The type-1 run after it must still
        // succeed and leave exactly one A1 article.
        await Assert.ThrowsAsync<AppException>(() => handler.Handle(Comando(tipoCodBar: 5)));
        Assert.True(await handler.Handle(Comando(tipoCodBar: 1)));

        // AsNoTracking with these includes reads the article graph as stored, not the objects the
        // handler tracked.
        var artigo = await context.PrdArtigos.AsNoTracking().Include(a => a.PrdArtigoBandeiras).Include(a => a.PrdArtigoVarianteValors)
            .Include(a => a.PrdSkuProdutos).ThenInclude(s => s.PrdSkuCodigoBarras).SingleAsync(a => a.CodArtigo == "A1");
        // IdClasse 6 is the only seeded PrdClasse.
        Assert.Equal((short)6, artigo.IdClasse);
        Assert.Equal(40, Assert.Single(artigo.PrdArtigoBandeiras).IdBandeiraRede);
        // The colour value 7021 and the size value 7011 are ordered, so the check does not rely on
        // insertion order.
        Assert.Equal(new[] { 7011, 7021 }, artigo.PrdArtigoVarianteValors.Select(v => v.IdAtributo).Order());
        Assert.Equal("7890000000017", Assert.Single(Assert.Single(artigo.PrdSkuProdutos).PrdSkuCodigoBarras).CodigoBarra);
    }

    /// <summary>
    /// Both description columns get desc, and the other text columns get fixed values. Every
    /// definition is for IdBeltaro 7.
    /// </summary>
    internal static TcsAtributoDefinicao Definicao(int id, string desc) => new()
    {
        IdBeltaro = 7, IdAtributoDefinicao = id, DescAtributoDefinicao = desc, DescResumidaAtributo = desc,
        ColunaCodValida = "COD", ColunaDescValida = "DESC", MascaraValor = "", ObsOrigemBeltaro = ""
    };
}
