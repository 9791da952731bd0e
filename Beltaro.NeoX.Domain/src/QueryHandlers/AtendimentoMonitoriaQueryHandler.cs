/*
 * Builds and runs a single read-only EF Core query that returns one page of service records for
 * monitoring, each with its payments and fiscal documents. Handle checks the date range and
 * filters by service date. It drops records whose fiscal type is NaoEmitido, can narrow the
 * results to one store code, then projects to view models, orders and pages.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Enumerators;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Models.Atendimento;
using LjvAtendimentoMonitoriaView = Beltaro.NeoX.Domain.Abstraction.Models.LjvAtendimentoMonitoriaView;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers;

public class AtendimentoMonitoriaQueryHandler : IQueryHandler<AtendimentoMonitoriaRequestQuery, List<LjvAtendimentoMonitoriaView>>
{
    /// <summary>
    /// Set once by the constructor and used by Handle as the only data source.
    /// </summary>
    private IAtendimentoQuery _atendimentoQuery;

    public AtendimentoMonitoriaQueryHandler(IAtendimentoQuery query)
    {
        _atendimentoQuery = query;
    }

    public async Task<List<LjvAtendimentoMonitoriaView>> Handle(AtendimentoMonitoriaRequestQuery request, CancellationToken cancellationToken = default)
    {
        // Equal start and end dates pass this check; only an end date earlier than the start date
        // is rejected.
        if (request.DataEmissaoFim < request.DataEmissaoInicio)
        {
            throw new AppException("DataEmissaoFim não pode ser maior que DataEmissaoInicio!");
        }

        // Rows are only projected and returned, never saved, so change tracking is turned off.
        // Both date bounds are inclusive.
        IQueryable<LjvAtendimento> query = _atendimentoQuery.AsQueryable().AsNoTracking()
        .Include(doc => doc.LjvAtendimentoDocFiscais)
        .Include(pgto => pgto.LjvAtendimentoPgtos)
        .ThenInclude(tipopgto => tipopgto.LjvTipoPgto)
        .Include(loja => loja.LjvLoja)
        .Where(x => x.DataAtendimento >= request.DataEmissaoInicio &&
        x.DataAtendimento <= request.DataEmissaoFim &&
        x.LxTipoFiscal != (int)TipoFiscal.NaoEmitido);

        // A null, empty or whitespace store code leaves the query covering all stores.
        if (!string.IsNullOrWhiteSpace(request.CodLoja))
        {
            query = query.Where(i => i.LjvLoja.CodLoja == request.CodLoja);
        }

        // The projection, ordering and paging are all translated into one database query. Pages
        // start at 1: with Pagina 3 and Registros 20, Skip(40) and Take(20) return rows 41 to 60.
        // Ordering by IdAtendimento first keeps pages consistent between calls.
        return await query.Select(monitoria => new LjvAtendimentoMonitoriaView
        {
            IdAtendimento = monitoria.IdAtendimento,
            DataEmissao = monitoria.DataAtendimento,
            DataCriacao = monitoria.DataAtendimento,
            DataAtualizacao = monitoria.DataHoraAlteracao,
            ValorTotal = monitoria.ValorTotal,
            AtendimentoCancelado = monitoria.AtendimentoCancelado,
            LxTipoFiscal = new LxEnum<TipoFiscal>(monitoria.LxTipoFiscal),
            CodLoja = monitoria.LjvLoja.CodLoja,
            LjvAtendimentoPgtos = monitoria.LjvAtendimentoPgtos
                .Select(p => new LjvAtendimentoMonitoriaPgtoView
                {
                    IdAtendimentoPgto = p.IdAtendimentoPgto,
                    SiglaDePara = p.LjvTipoPgto.SiglaDePara,
                    DescTipoPgto = p.LjvTipoPgto.DescTipoPgto,
                    SiglaTipoPgto = p.LjvTipoPgto.SiglaTipoPgto,
                    Parcela = p.Parcela,
                    Valor = p.Valor
                }).ToList(),
            LjvAtendimentoDocFiscais = monitoria.LjvAtendimentoDocFiscais
                .Select(d => new LjvAtendimentoMonitoriaDocFiscalView
                {
                    IdAtendimentoDocFiscal = d.IdAtendimentoDocFiscal,
                    ChaveAcesso = d.ChaveAcesso,
                    ModeloDocumento = d.ModeloDocumento,
                    LxStatusNf = new LxEnum<StatusNf>(d.LxStatusNf),
                }).ToList()
        })
        .OrderBy(x => x.IdAtendimento)
        .Skip((request.Pagina - 1) * request.Registros)
        .Take(request.Registros)
        .ToListAsync(cancellationToken);
    }
}
