/*
 * Builds views of fiscal documents for an atendimento. It loads the matching document rows with
 * their joins, then for each row loads the incoming and outgoing invoices sharing its
 * IdAtendimento. Each row is mapped into a view that carries both invoice lists, so N rows cost 2N
 * further queries.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Entity;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers;

public class AtendimentoDocFiscalQueryHandler(
    ILjvAtendimentoDocFiscalQuery query,
    ILnfNotaFiscalEntradaQuery queryNotaFiscalEntrada,
    IMapper mapper,
    ILnfNotaFiscalSaidaQuery queryNotaFiscalSaida) : IQueryHandler<AtendimentoDocFiscalRequestQuery, List<LjvAtendimentoDocFiscalWithAtendimentoView>>
{
    private ILjvAtendimentoDocFiscalQuery _query = query;
    private ILnfNotaFiscalEntradaQuery _queryNotaFiscalEntrada = queryNotaFiscalEntrada;
    private ILnfNotaFiscalSaidaQuery _queryNotaFiscalSaida = queryNotaFiscalSaida;
    private IMapper _mapper = mapper;

    public async Task<List<LjvAtendimentoDocFiscalWithAtendimentoView>> Handle(AtendimentoDocFiscalRequestQuery request, CancellationToken cancellationToken = default)
    {
        // Filters by both request ids; when nothing matches, the loop is skipped and an empty list
        // is returned.
        var responseRo = await _query.WithAllJoins().ByAtendimento(request.IdAtendimento).ByAtendimentoDocFiscal(request.IdAtendimentoDocFiscal).AsQueryable().ToListAsync();

        var result = new List<LjvAtendimentoDocFiscalWithAtendimentoView>();

        foreach (var item in responseRo)
        {
            var queryableEntrada = _queryNotaFiscalEntrada.WithAllJoins().ByIdAtendimento(item.IdAtendimento).AsQueryable();
            var queryableNotaFiscalSaida = _queryNotaFiscalSaida.WithAllJoins().ByIdAtendimento(item.IdAtendimento).AsQueryable();

            // Rows sharing one IdAtendimento load the same invoices again, since nothing is cached
            // between iterations.
            var lnfNotaFiscalEntradas = await queryableEntrada.ToListAsync(cancellationToken);
            var lnfNotaFiscalSaidas = await queryableNotaFiscalSaida.ToListAsync(cancellationToken);

            // The document's map picks its notes out of these lists by ExIdNotaFiscal.
            result.Add(_mapper.Map(item, new LjvAtendimentoDocFiscalWithAtendimentoView(item, lnfNotaFiscalEntradas, lnfNotaFiscalSaidas), opt =>
            {
                // The lists also reach the mapping context under these string keys, so renaming a
                // key cuts off anything reading it.
                opt.Items["LnfNotaFiscalEntradas"] = lnfNotaFiscalEntradas;
                opt.Items["LnfNotaFiscalSaidas"] = lnfNotaFiscalSaidas;
            }));
        }

        // Results keep the order of the loaded document rows.
        return result;
    }
}
