/*
 * Creates a product article from an add-product command, then updates it. The product id is parsed
 * as a number and base info is fetched through the mediator. A PrdArtigo and its complement are
 * then saved, and that save must come first because the attribute step and the follow-up
 * UpdateProdutoCommand both use the generated IdArtigo. Attribute rows from AtributosTrocaST are
 * saved separately. The database version is then fetched and sent with the update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.Nominacao.Criterios;
using Beltaro.NeoX.Domain.Abstraction.Models.Produto;
using Beltaro.NeoX.Domain.Abstraction.Models.Produto.Atributos;
using Beltaro.NeoX.Entity;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.Engine.Infrastructure.Abstraction.Helpers;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

namespace Beltaro.NeoX.Domain.CommandHandlers;

#pragma warning disable CS8603, CS8601

public partial class AddProdutoCommandHandler : ICommandHandler<AddProdutoCommand, bool>
{
    public async Task<bool> Execute(AddProdutoCommand request, CancellationToken cancellationToken)
    {
        // An id that cannot be parsed as a number stops the command here, before any query or
        // insert runs.
        if (!TryToNumericValue(request.IdProduto, out var idPrdMercadologico))
            throw new NeoXDomainException("Id do Produto inválido");

        var produtoBaseInfo = await mediator.Send(new GetProdutoBaseInfoQuery(idPrdMercadologico, request.IdLoja), cancellationToken);

        var prdArtigo = new PrdArtigo
        {
            IdPrdMercadologico = idPrdMercadologico,
            CodigoNcm = request.CodigoNcm,
            DataInclusaoServidor = DateTime.Now,
            IdUnidadeMedida = (await db.TbcUnidadeMedidas.Where(x => x.CodigoUnidade == request.CodigoUnidadeMedida).FirstAsync(cancellationToken)).IdControleUnidade,
            PrdArtigoComplemento = new PrdArtigoComplemento
            {
                DscComplementar = request.DescricaoComplementar,
                DscProduto = request.DescricaoProduto,
                DscProdutoReduzida = request.DescricaoReduzida,
                IdBeltaroCad = produtoBaseInfo.CadStAtivacao.IdToken,
                TipoBeltaroCad = "Java"
            },
            PrdStatus = await db.PrdStatuses.Where(x => x.CdTipoStatus == request.CodigoStatus).FirstAsync(cancellationToken)
        };

        var entry = await db.PrdArtigos.AddAsync(prdArtigo, cancellationToken);

        try
        {
            // This save assigns prdArtigo.IdArtigo, which the attribute rows and the follow-up
            // update both depend on.
            await db.SaveChangesAsync(cancellationToken);
        }
        catch (Exception x)
        {
            // Wraps the tracked article and its complement in an anonymous object, so the
            // exception message carries their JSON and the values that failed to insert can be
            // seen.
            var text = new
            {
                PrdArtigo = entry.Entity,
                PrdArtigoComplemento = entry.Entity.PrdArtigoComplemento
            };

            throw new NeoXDomainException("Falha na inserção dos dados." + JsonConvert.SerializeObject(text), x);
        }

        await AtributosTrocaST(produtoBaseInfo, prdArtigo, cancellationToken);

        try
        {
            await db.SaveChangesAsync(cancellationToken);
        }
        catch (Exception x)
        {
            // The article from the first save is not removed here, so a failure at this point
            // follows a committed article insert.
            throw new NeoXDomainException("Falha na inserção dos dados dos Atributos", x);
        }

        var dbVersion = await mediator.Send(new GetDatabaseVersionQuery(), cancellationToken);

        await mediator.Send(new UpdateProdutoCommand
        {
            IdProduto = prdArtigo.IdArtigo,
            CodigoNcm = request.CodigoNcm,
            IdUnidadeMedida = request.CodigoUnidadeMedida,
            CdTipoStatus = request.CodigoStatus,
            CodigoBarras = request.CodigoBarras,
            Descricao = request.DescricaoProduto ?? prdArtigo.PrdArtigoComplemento?.DscProduto,
            DescricaoComplementar = request.DescricaoComplementar ?? prdArtigo.PrdArtigoComplemento?.DscComplementar,
            DescricaoReduzida = request.DescricaoReduzida ?? prdArtigo.PrdArtigoComplemento?.DscProdutoReduzida,
            DatabaseVersion = dbVersion,
            Loja = request.IdLoja ?? 1,
            UpdateCriterion = [.. request.Criterios],
            HasComplement = request.HasComplement
        }, cancellationToken);

        // Every failure above surfaces as an exception, so this method never returns false.
        return true;

    }
}
