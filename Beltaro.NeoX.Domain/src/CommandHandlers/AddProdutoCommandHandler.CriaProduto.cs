/*
 * Creates or updates a product article from an AddProdutoCommand for one IdBeltaro and
 * mercadológico id. CriaProdutoAsync gathers prerequisite data, loads any existing article with
 * its child collections, and resolves the unit of measure and status. It then copies the request
 * fields onto the article and builds sales channels, attributes, variant values, banner networks
 * and SKUs through helper methods. All of this is saved in one SaveChangesAsync call, and
 * AtualizaReferenciasEx runs only after that save completes.
 */
using AutoMapper;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Utils;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using System;
using System.Data.SqlTypes;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.NeoX.Domain.CommandHandlers;

using Command = AddProdutoCommand;

public partial class AddProdutoCommandHandler
    : ICommandHandler<Command, bool>
{
    /// <summary>
    /// Shorthand for the shared _context that the other parts of this partial handler also use.
    /// </summary>
    private NeoXContext context => _context;

    private async Task CriaProdutoAsync(Command request, int idPrdMercadologico, CancellationToken cancellationToken)
    {
        // Runs first because its class, variant, grade, banner and attribute data fill the article
        // fields and feed the child-building helpers below.
        var info = await PreRequisitos(request, idPrdMercadologico, cancellationToken);

        // Eager-loads every child collection so the helpers can update an existing article's
        // children. The match uses the trimmed CodArtigo, the same value written below, and yields
        // null for a new article.
        var artigo = await context.PrdArtigos.Include(i => i.PrdArtigoAtributos).Include(i => i.PrdArtigoVarianteValors).Include(i => i.PrdArtigoBandeiras).Include(i => i.PrdArtigoCanalVenda).Include(i => i.PrdSkuProdutos).ThenInclude(i => i.PrdSkuExterno).Include(i => i.PrdSkuProdutos).ThenInclude(i => i.PrdSkuFornecedores).Include(i => i.PrdSkuProdutos).ThenInclude(i => i.PrdSkuCodigoBarras).Include(i => i.PrdSkuProdutos).ThenInclude(i => i.PrdVarianteValor01).Include(i => i.PrdSkuProdutos).ThenInclude(i => i.PrdVarianteValorHorizontal).Include(i => i.PrdSkuProdutos).ThenInclude(i => i.PrdItemFiscalSkus).ThenInclude(i => i.PrdItemFiscal).FirstOrDefaultAsync(x => x.IdBeltaro == request.IdBeltaro && x.CodArtigo == request.CodArtigo.SafeTrim(), cancellationToken);

        // A default (unset) DataAtualizacao falls back to DataCadastro.
        DateTime dtAtualizacao = request.DataAtualizacao == default ? request.DataCadastro : request.DataAtualizacao;

        TbcUnidadeMedida? unidadeMedida = await context.TbcUnidadeMedidas.AsNoTracking().Where(x => x.SimboloUnidade == request.IntexUnidadeMedida && x.IdBeltaro == request.IdBeltaro).Select(x => new TbcUnidadeMedida { SimboloUnidade = x.SimboloUnidade, IdUnidadeMedida = x.IdUnidadeMedida }).FirstOrDefaultAsync(cancellationToken);

        // The status code is compared as a string, so a stored code of 3 matches "3" but not "03".
        PrdStatus? prdStatus = await context.PrdStatus.AsNoTracking().Where(x => x.CodStatusErpBeltaro.ToString() == request.IntexCodStatusProduto && x.IdBeltaro == request.IdBeltaro).Select(x => new PrdStatus { CodStatusErpBeltaro = x.CodStatusErpBeltaro, IdStatus = x.IdStatus }).FirstOrDefaultAsync(cancellationToken);

        // Throws before any entity is added or attached, so a missing status leaves nothing
        // pending in the context.
        if (prdStatus == null) throw new AppException($"CriaProdutoAsync Error: Status Produto {request.DescStatusArtigo} com Código Status {request.IntexCodStatusProduto} não existe!");

        if (artigo is null)
        {
            artigo = new PrdArtigo();
            // A new article is tracked as Added, so the field assignments below become part of its
            // insert.
            await context.PrdArtigos.AddAsync(artigo, cancellationToken);
        }
        else
            context.Attach(artigo);

        artigo.IdBeltaro = request.IdBeltaro;
        artigo.IdMelraviaFiltro = request.IdMelraviaFiltro;
        artigo.IdStatus = prdStatus.IdStatus;
        artigo.CodArtigo = request.CodArtigo.SafeTrim();
        artigo.DescArtigo = request.DescArtigo;
        artigo.LxIndicadorMercadoria = request.LxIndicadorMercadoria;
        // Dates below the SQL Server datetime minimum are stored as null. For example, an unset
        // DataCadastro (DateTime.MinValue) becomes null.
        artigo.DataCadastro = request.DataCadastro < (DateTime)SqlDateTime.MinValue ? null : request.DataCadastro;
        // A null NumeroDecimais is stored as 0.
        artigo.NumeroDecimais = request.NumeroDecimais ?? 0;
        artigo.VariaPrecoSku = request.VariaPrecoSku;
        artigo.CtrlEstoque = request.CtrlEstoque;
        artigo.Peso = request.Peso;
        artigo.ObsArtigo = request.ObsArtigo;
        artigo.Inativo = request.Inativo;
        artigo.DataAtualizacao = dtAtualizacao;
        artigo.IdMarcaFabricanteAtributo = request.IdMarcaFabricanteAtributo;
        artigo.LxCodigoItemFiscal = (byte)request.LxCodigoItemFiscal;
        artigo.IdClasse = info.IdClasse;
        artigo.IdClasseVariante = info.IdClasseVariante;
        artigo.IdPrdClasseVarianteNivel1 = info.IdPrdClasseVarianteNivel;
        artigo.IdPrdMercadologico = idPrdMercadologico;
        // When no unit matches the sent symbol for this IdBeltaro, unit id 1 is used.
        artigo.IdUnidadeMedida = unidadeMedida?.IdUnidadeMedida ?? 1;
        artigo.RefMarcaFabricante = request.RefMarcaFabricante;
        artigo.IdGrade = info.IdGrade;

        await CriaArtigoCanalVenda(artigo);

        await CriaPrdArtigoAtributo(artigo, info, cancellationToken);

        await CriaPrdArtigoVarianteValor(artigo, request.SkuDefinicaoCores, info, cancellationToken);

        CriaTbcBandeiraRede(artigo, info.IdBandeiraRedePadrao, request.BandeiraRedes, info.Bandeiras);

        await CriaOuAtualizaSkus(request, info.AtributosDefinicao, artigo);

        // One save persists the article and every child built above together.
        await context.SaveChangesAsync(cancellationToken);

        await AtualizaReferenciasEx(artigo, cancellationToken);
    }
}
