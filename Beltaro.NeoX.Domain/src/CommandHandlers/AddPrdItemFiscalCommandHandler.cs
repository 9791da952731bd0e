/*
 * Creates one fiscal item row for the tenant fixed when the handler is built. Handle opens a
 * transaction on the shared context and runs six lookups in sequence. Only then does it inspect
 * the results, throwing an AppException for the first lookup that failed. When all pass, it builds
 * the entity from the resolved keys plus request fields, saves and commits. Any exception on the
 * way triggers a rollback before it is rethrown, so the caller either gets true with the row
 * committed or an exception with nothing stored.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.Integracao.Security.Contracts;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.CommandHandlers;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace Beltaro.NeoX.Domain.CommandHandlers;

/// <summary>
/// Adds a fiscal item only if its item code is not yet in use and its unit, origin, classification,
/// CEST and purpose all resolve to existing rows; the lookups and the insert share one transaction.
/// </summary>
public class AddPrdItemFiscalCommandHandler : ICommandHandler<AddPrdItemFiscalCommand, bool>
{
    private NeoXContext _context;
    private IPrdItemFiscalQuery _prdItemFiscalQuery;
    private ITbcUnidadeMedidasQuery _tbcUnidadeMedidasQuery;
    private ILcfClassificacaoFiscalQuery _lcfClassificacaoFiscalQuery;
    private ILcfCodEspecificadorStQuery _lcfCodEspecificadorStQuery;
    private ILcfFinalidadeQuery _lcfFinalidadeQuery;
    private ILcfOrigemMercadoriaQuery _lcfOrigemMercadoriaQuery;
    /// <summary>
    /// Tenant id used both to scope the duplicate-code lookup and to stamp the new row; the other
    /// five lookups are not filtered by it.
    /// </summary>
    private readonly int _idBeltaro;
    
    public AddPrdItemFiscalCommandHandler(
        NeoXContext context,
        IBusinessHelper businessHelper,
        IPrdItemFiscalQuery prdItemFiscalQuery,
        ITbcUnidadeMedidasQuery tbcUnidadeMedidasQuery,
        ILcfClassificacaoFiscalQuery lcfClassificacaoFiscalQuery,
        ILcfCodEspecificadorStQuery lcfCodEspecificadorStQuery,
        ILcfFinalidadeQuery lcfFinalidadeQuery,
        ILcfOrigemMercadoriaQuery lcfOrigemMercadoriaQuery)
    {
        _context = context;
        _prdItemFiscalQuery = prdItemFiscalQuery;
        _tbcUnidadeMedidasQuery = tbcUnidadeMedidasQuery;
        _lcfClassificacaoFiscalQuery = lcfClassificacaoFiscalQuery;
        _lcfCodEspecificadorStQuery = lcfCodEspecificadorStQuery;
        _lcfFinalidadeQuery = lcfFinalidadeQuery;
        _lcfOrigemMercadoriaQuery = lcfOrigemMercadoriaQuery;
        // Resolved once per handler instance from that connection name, so every Handle call on
        // this instance uses the same tenant.
        _idBeltaro = businessHelper.GetIdBeltaro("connBeltaroOperacional");
    }

    public async Task<bool> Handle(AddPrdItemFiscalCommand request, CancellationToken cancellationToken = default)
    {
        // Declared outside the try so the catch can tell whether a transaction was actually
        // opened; it stays null if BeginTransactionAsync throws.
        IDbContextTransaction? transaction = null;

        try
        {
            transaction = await _context.Database.BeginTransactionAsync(cancellationToken);
            
            // Every lookup runs before any check, so all six queries hit the database even when
            // the first one finds nothing; each takes the first match, or null when there is none.
            var tbcUnidadeMedidas = await _tbcUnidadeMedidasQuery.ByCodUnidade(request.CodUnidadeMedida).AsQueryable().FirstOrDefaultAsync(cancellationToken);
            // The item code must not exist yet for this tenant and item type (the alternate key).
            // The new row takes the code from the request.
            var prdItemFiscal = await _prdItemFiscalQuery.ByCodItemFiscal(request.CodItemFiscal).AsQueryable().FirstOrDefaultAsync(w => w.IdBeltaro == _idBeltaro && w.LxTipoItemFiscal == request.LxTipoItemFiscal, cancellationToken);
            var lcfFinalidade = await _lcfFinalidadeQuery.ByDescFinalidade(request.DescFinalidade).AsQueryable().FirstOrDefaultAsync(cancellationToken);
            var lcfClassificacaoFiscal = await _lcfClassificacaoFiscalQuery.ByNcm(request.CodClassifFiscal).AsQueryable().FirstOrDefaultAsync(cancellationToken);
            // The origin id reaches this lookup as the text produced by ToString, not as its
            // original value.
            var lcfOrigemMercadoria =  await _lcfOrigemMercadoriaQuery.ByCodOrigemMercadoria(request.IdOrigemMercadoria.ToString()).AsQueryable().FirstOrDefaultAsync(cancellationToken);
            var entidadeLcfCodEspecificadorSt =  await _lcfCodEspecificadorStQuery.ByIdCest(request.IdCest).AsQueryable().FirstOrDefaultAsync(cancellationToken);

            // Only the first failed check is reported, in this order: unit, item code (already in
            // use), origin, classification, CEST, purpose.
            if (tbcUnidadeMedidas is null)
            {
                throw new AppException("Código da Unidade Medida \"" + request.CodUnidadeMedida + "\" não encontrado!");   
            }
            if (prdItemFiscal is not null)
            {
                throw new AppException("Código do Item Fiscal \"" + request.CodItemFiscal + "\" já cadastrado!");
            }
            if (lcfOrigemMercadoria is null)
            {
                throw new AppException($"Código de Origem Mercadoria \"{request.IdOrigemMercadoria}\" não encontrado!");   
            }
            if (lcfClassificacaoFiscal is null)
            {
                throw new AppException("Código de Classificação Fiscal \"" + request.CodClassifFiscal + "\" não encontrado!");   
            }
            if (entidadeLcfCodEspecificadorSt is null)
            {
                throw new AppException($"Código Especificador Cest \"{request.IdCest}\" não encontrado!");   
            }
            if (lcfFinalidade is null)
            {
                throw new AppException($"Finalidade \"{request.DescFinalidade}\" não encontrada!");
            }
            
            // Foreign keys come from the resolved rows rather than straight from the request; for
            // example, IdCest is read back from the CEST row found for request.IdCest. Code,
            // description, type, flags and GTIN are copied from the request as they are.
            var entidadeNew = new PrdItemFiscal
            {
                IdBeltaro = _idBeltaro,
                IdUnidadeMedida = tbcUnidadeMedidas.IdUnidadeMedida,
                IdFinalidade = lcfFinalidade.IdFinalidade,
                CodItemFiscal = request.CodItemFiscal,
                DescItemFiscal = request.DescItemFiscal,
                IdOrigemMercadoria = lcfOrigemMercadoria.IdOrigemMercadoria,
                IdClassifFiscal = lcfClassificacaoFiscal.IdClassifFiscal,
                IdCest = entidadeLcfCodEspecificadorSt.IdCest,
                LxIndicadorMercadoria = request.LxIndicadorMercadoria,
                LxTipoItemFiscal = request.LxTipoItemFiscal,
                ExIdBeltaroOrigem = request.ExIdBeltaroOrigem,
                CodigoBarraGtin = request.CodBarraGtin,
                IndicaItemEstoque = request.IndicaItemEstoque,
                IndicaNumeroSerie = request.IndicaNumeroSerie
            };
            _context.Add(entidadeNew);
            // Saving happens inside the open transaction, and the commit follows only if the save
            // succeeded, so a failing insert leaves nothing committed.
            await _context.SaveChangesAsync(cancellationToken);
            await transaction.CommitAsync(cancellationToken);

            // Success is always reported as true; every failure path ends in an exception instead
            // of false.
            return true;
        }
        catch
        {
            // Null here means the transaction never started, so there is nothing to roll back; the
            // bare throw then rethrows the original exception, including the AppException messages
            // above.
            if (transaction is not null)
            {
                await transaction.RollbackAsync(cancellationToken);
            }
            throw;
        }
    }
}
