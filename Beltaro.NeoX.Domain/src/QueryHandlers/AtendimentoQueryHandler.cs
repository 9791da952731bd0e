/*
 * Builds view models for the service records that match a request's filters. One query with all
 * joins loads the records. Each record is then enriched in turn with entry and exit invoices,
 * per-item invoice taxes, the transaction intermediary found by its CNPJ and, if none came with
 * it, a seller. Each enriched record is validated before it is mapped, and the extra data reaches
 * the mapper through its Items dictionary rather than being set on the entity.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.Abstraction.Extension;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers;

public class AtendimentoQueryHandler : IQueryHandler<AtendimentoRequestQuery, List<LjvAtendimentoView>>
{
    /// <summary>
    /// Serves both the filtered main query and the per-record tax, intermediary and seller lookups.
    /// </summary>
    private IAtendimentoQuery _query;
    private ILnfNotaFiscalEntradaQuery _queryNotaFiscalEntrada;
    private ILnfNotaFiscalSaidaQuery _queryNotaFiscalSaida;
    private IMapper _mapper;
    private IValidator<LjvAtendimento> _validator;
    
    public AtendimentoQueryHandler(IAtendimentoQuery query, ILnfNotaFiscalEntradaQuery queryNotaFiscalEntrada, ILnfNotaFiscalSaidaQuery queryNotaFiscalSaida,IMapper mapper, IValidator<LjvAtendimento> validator)
    {
        _query = query;
        _queryNotaFiscalEntrada = queryNotaFiscalEntrada;
        _queryNotaFiscalSaida = queryNotaFiscalSaida;
        _mapper = mapper;
        _validator = validator;
    }
    
    public async Task<List<LjvAtendimentoView>> Handle(AtendimentoRequestQuery request, CancellationToken cancellationToken = default)
    {
        // The filter chain builds a single query that only runs at ToListAsync. That is the only
        // call here that receives the cancellation token.
        var ljvAtendimentos = await _query
                            .WithAllJoins()
                            .ByAtendimento(request.IdAtendimento)
                            .ByAtendimentoDocFiscal(request.IdAtendimentoDocFiscal)
                            .ByPeriodoAtendimento(request.DataHoraInicio, request.DataHoraFim)
                            .ByNumeroAtendimento(request.NumeroAtendimento)
                            .AsQueryable().ToListAsync(cancellationToken);

        var result = new List<LjvAtendimentoView>();

        // Each record costs four or five more awaited lookups, run one after another, so the time
        // taken grows with the number of records.
        foreach (var ljvAtendimento in ljvAtendimentos)
        {
            var lnfNotaFiscalEntradas = await _queryNotaFiscalEntrada.GetNotaFiscalEntradasByIdAtendimento(ljvAtendimento.IdAtendimento);
            var lnfNotaFiscalSaidas = await _queryNotaFiscalSaida.GetNotaFiscalSaidasByIdAtendimento(ljvAtendimento.IdAtendimento);
            var ljvAtendimentoItemNotaFiscalImposto = await _query.GetNotaFiscalImpostos(ljvAtendimento.IdAtendimento);
            var tbcIntermediador = await _query.GetIntermediadorTransacao(ljvAtendimento.CnpjIntermediador);
            
            // Seller fallback: when the joined query brought no sellers, the list is created if
            // missing and only the first seller from a separate lookup is added.
            if (ljvAtendimento?.LjvAtendimentoVendedores == null || ljvAtendimento?.LjvAtendimentoVendedores?.Count == 0)
            {
                var vendedores = await _query.GetVendedor(ljvAtendimento.IdAtendimento);
                
                ljvAtendimento.LjvAtendimentoVendedores ??= [];
                ljvAtendimento.LjvAtendimentoVendedores.Add(vendedores.FirstOrDefault());
            }
            
            // Runs after the seller fallback so the validator sees it. A failing record throws and
            // ends the whole call, with no partial list returned.
            await _validator.ValidateAndThrowAsync(ljvAtendimento, cancellationToken);
            
            result.Add(_mapper.Map<LjvAtendimentoView>(ljvAtendimento, opt =>
            {
                opt.Items["LjvAtendimento"] = ljvAtendimento;
                opt.Items["LjvAtendimentoItemNotaFiscalImposto"] = ljvAtendimentoItemNotaFiscalImposto;
                opt.Items["TbcIntermediador"] = tbcIntermediador;
                // Empty invoice lists reach the mapping as null, so mapping code tests for absence
                // rather than emptiness.
                opt.Items["LnfNotaFiscalEntradas"] = lnfNotaFiscalEntradas.Count == 0 ? null : lnfNotaFiscalEntradas;
                opt.Items["LnfNotaFiscalSaidas"] = lnfNotaFiscalSaidas.Count == 0 ? null : lnfNotaFiscalSaidas;
            }));
        }

        return result;
    }
}
