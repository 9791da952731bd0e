/*
 * Loads one RFID tag by its EPC record id and builds a view of it, with a single romaneio item
 * carrying the romaneio header, the operation purpose description, the related item's inventory
 * adjustment description, the item's EPC links and its attendance ids. After the query, the
 * numeric branch id copied into CodFilial is swapped for the branch code read through
 * ITbcFilialQuery. It returns null when no tag matches, and it throws when the branch cannot be
 * found or the tag has no romaneio item.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Models.Produto;
using Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers;

public class TagRfidQueryHandler : IQueryHandler<TagRfidRequestQuery, PrdSkuEpcView?>
{
    private readonly ITagRfidQuery _query;
    private readonly ITbcFilialQuery _tbcFilialQuery;

    public TagRfidQueryHandler(ITagRfidQuery query, ITbcFilialQuery filialQuery)
    {
        _query = query;
        _tbcFilialQuery = filialQuery;
    }

    /// <summary>
    /// The filter is applied to the projected IdPrdSkuEpc, which is copied from the tag's own id,
    /// so the first tag with that id is the one returned.
    /// </summary>
    public async Task<PrdSkuEpcView?> Handle(TagRfidRequestQuery request,
        CancellationToken cancellationToken = default)
    {
        // The projection always builds exactly one StkRomaneioItemView per tag, even when the tag
        // has no romaneio item; a null IdStkRomaneioItem becomes 0 here, and the loop below checks
        // for that 0.
        var result = await _query.AsQueryable()
            .Select(x => new PrdSkuEpcView
            {
                IdPrdSkuEpc = x.IdPrdSkuEpc,
                Epc = x.CodigoEpc,
                IdBeltaro = x.IdBeltaro,
                CodFilial = x.IdFilialPfj.ToString(),
                DataAlteracao = x.DataAlteracao,
                Ean13 = x.PrdSkuCodigoBarra.CodigoBarra,
                Inativo = x.Inativo,
                UltimoTipoMov = x.UltimoTipoMov,
                StkRomaneioItems = new List<StkRomaneioItemView>
                {
                    new()
                    {
                        StkRomaneios = new StkRomaneioView
                        {
                            DataStkMov = x.StkRomaneioItem.IdStkRomaneioNavigation.DataStkMov,
                            LxStatusRomaneio = x.StkRomaneioItem.IdStkRomaneioNavigation.LxStatusRomaneio,
                            IdStkRomaneio = x.StkRomaneioItem.IdStkRomaneio,
                            LcfOperacaoFinalidades = new LcfOperacaoFinalidadeView
                            {
                                DescOperacaoFinalidade = VerificaDescricao(x.StkRomaneioItem
                                    .IdStkRomaneioNavigation.LcfOperacaoFinalidade.DescOperacaoFinalidade)
                            },
                            StkRomaneioAjustes = new StkRomaneioAjusteView
                            {
                                DescInventario = x.StkRomaneioItem.IdStkRomaneioItemRelacionadoNavigation
                                    .IdStkRomaneioNavigation.StkRomaneioAjusteIdStkRomaneioNavigation.DescInventario
                            }
                        },
                        IdStkRomaneioItem = x.IdStkRomaneioItem ?? 0,
                        StkRomaneioItemEpcs = x.StkRomaneioItem.StkRomaneioItemEpcs.Select(y =>
                            new StkRomaneioItemEpcView
                            {
                                IdStkRomaneioItemEpc = y.IdStkRomaneioItemEpc,
                                IdPrdSkuEpc = y.IdPrdSkuEpc
                            }).ToList(),
                        LjvAtendimentoItems = x.StkRomaneioItem.LjvAtendimentoItems.Select(w => new LjvAtendimentoItemView
                        {
                            IdAtendimento = w.IdAtendimento
                        }).ToList()
                    }
                }
            })
            .FirstOrDefaultAsync(y => y.IdPrdSkuEpc == request.IdPrdSkuEpc, cancellationToken);

        // When no tag matches, the method returns before any branch lookup.
        if (result is null) return null;

        // CodFilial arrives as the numeric branch id in text form. For example, IdFilialPfj 12
        // gives "12", which is looked up with ByIdPfj(12) and replaced by that branch's trimmed
        // CodigoFilial.
        result.CodFilial = VerificaFilial(result.CodFilial, _tbcFilialQuery);

        // The list always has one item, so this loop rejects a tag with no linked romaneio item
        // instead of returning a view with id 0.
        foreach (var r in result.StkRomaneioItems)
            if (r.IdStkRomaneioItem == 0)
                throw new InvalidOperationException("IdStkRomaneioItem não pode ser nulo ou zero.");

        return result;
    }

    /// <summary>
    /// A null operation purpose description becomes an empty string, so the view never carries null
    /// there.
    /// </summary>
    private static string VerificaDescricao(string? descricao)
    {
        return descricao ?? "";
    }

    /// <summary>
    /// The text id is converted to an int for the lookup, and only the first branch found is used.
    /// When no branch matches, the exception message names the id that was searched for.
    /// </summary>
    private static string VerificaFilial(string idFilial, ITbcFilialQuery _tbcFilialQuery)
    {
        return (_tbcFilialQuery.ByIdPfj(Convert.ToInt32(idFilial)).AsQueryable().FirstOrDefault()
                ?? throw new InvalidOperationException($"Dados da Filial \"{idFilial}\" não encontrados.")).CodigoFilial.Trim();
    }
}
