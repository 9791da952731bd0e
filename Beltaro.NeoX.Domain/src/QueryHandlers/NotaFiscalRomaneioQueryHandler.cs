/*
 * Assembles the invoice views of one shipping manifest in three stages. First it loads the
 * manifest's invoice links and the inbound and outbound invoices that pass the attendance filter.
 * Next it attaches each invoice to its link and validates links and invoices. Last it maps to
 * views and, for views with an inbound invoice, calls two stored procedures through NeoXContext.
 * These calls first define the supplier item rules and then read them back into the view.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers
{
    /// <summary>
    /// Builds the invoice views of one shipping manifest, attaching supplier item rules to those
    /// with an inbound invoice.
    /// </summary>
    public class NotaFiscalRomaneioQueryHandler : IQueryHandler<NotaFiscalRomaneioRequestQuery, List<StkRomaneioNfView>>
    {
        private IStkRomaneioNfQuery _stkRomaneioNfQuery;
        private ILnfNotaFiscalEntradaQuery _notaFiscalEntradaQuery;
        private ILnfNotaFiscalSaidaQuery _notaFiscalSaidaQuery;
        private IMapper _mapper;
        private IValidator<LnfNotaFiscalEntrada> _entradaValidator;
        private IValidator<StkRomaneioNf> _romaneioValidator;
        private IValidator<LnfNotaFiscalSaida> _saidaValidator;
        private NeoXContext _context;

        public NotaFiscalRomaneioQueryHandler
        (
            IStkRomaneioNfQuery query,
            ILnfNotaFiscalEntradaQuery queryNotaFiscalEntrada,
            ILnfNotaFiscalSaidaQuery queryNotaFiscalSaida,
            IMapper mapper,
            IValidator<LnfNotaFiscalEntrada> entradaValidator,
            IValidator<StkRomaneioNf> romaneioValidator,
            IValidator<LnfNotaFiscalSaida> saidaValidator,
            NeoXContext context
        )
        {
            _stkRomaneioNfQuery = query;
            _notaFiscalEntradaQuery = queryNotaFiscalEntrada;
            _notaFiscalSaidaQuery = queryNotaFiscalSaida;
            _mapper = mapper;
            _entradaValidator = entradaValidator;
            _romaneioValidator = romaneioValidator;
            _saidaValidator = saidaValidator;
            _context = context;
        }

        public async Task<List<StkRomaneioNfView>> Handle(NotaFiscalRomaneioRequestQuery request, CancellationToken cancellationToken = default)
        {
            // The packing list's links, and its invoices as the FiltraNotaFiscalComAtendimento filter
            // keeps them (with their items and taxes); a link whose invoice was filtered out has none.
            var romaneios = await _stkRomaneioNfQuery
                .ByIdStkRomaneio(request.IdStkRomaneio).WithAllJoins()
                .AsQueryable().ToListAsync(cancellationToken);
            // Both invoice lists are loaded once for the whole manifest, so each link below is
            // matched in memory instead of by another query per link.
            var notasFicaisEntrada = await _notaFiscalEntradaQuery.GetStkRomaneioNfEntradas(request.IdStkRomaneio, request.FiltraNotaFiscalComAtendimento);
            var notasFicaisSaida = await _notaFiscalSaidaQuery.GetStkRomaneioNfSaidas(request.IdStkRomaneio, request.FiltraNotaFiscalComAtendimento).ToListAsync(cancellationToken);

            foreach (var romaneio in romaneios)
            {
                // The assignments replace whatever WithAllJoins loaded for these navigations.
                // Matching compares the link's ExIdNotaFiscalEntrada and ExIdNotaFiscalSaida with
                // the invoice ids, and the first match wins. For example, a link with
                // ExIdNotaFiscalEntrada 7 gets null when invoice 7 was filtered out.
                romaneio.LnfNotaFiscalEntrada = notasFicaisEntrada.FirstOrDefault(nf => nf?.IdNotaFiscalEntrada == romaneio.ExIdNotaFiscalEntrada);
                romaneio.LnfNotaFiscalSaida = notasFicaisSaida.FirstOrDefault(nf => nf?.IdNotaFiscalSaida == romaneio.ExIdNotaFiscalSaida);

                // The link is validated after the invoices are attached, so any rule that inspects
                // its invoice navigations sees the filtered invoices. A failure throws
                // ValidationException and ends the whole request with nothing returned, even if
                // earlier links passed.
                await _romaneioValidator.ValidateAndThrowAsync(romaneio, cancellationToken);

                // The invoice validators run only when a matching invoice was attached, so a link
                // without an inbound or outbound invoice skips that check.
                if (romaneio.LnfNotaFiscalEntrada != null)
                {
                    await _entradaValidator.ValidateAndThrowAsync(romaneio.LnfNotaFiscalEntrada, cancellationToken);
                }

                if (romaneio.LnfNotaFiscalSaida != null)
                {
                    await _saidaValidator.ValidateAndThrowAsync(romaneio.LnfNotaFiscalSaida, cancellationToken);
                }
            }

            // Mapped views with an inbound invoice get supplier item rules.
            var result = _mapper.Map<List<StkRomaneioNfView>>(romaneios);
            
            // The two procedures run in order for each view with an inbound invoice, one round
            // trip per call. sp_defineFornecedorSkuNf runs before sp_getFornecedorSkuNf for the
            // same IdNotaFiscal, so the read reflects any change the first call made. Views
            // without an inbound invoice get no supplier rules.
            foreach (var romaneio in result.Where(i => i.LnfNotaFiscalEntrada != null))
            {
                // With an interpolated string, ExecuteSqlAsync turns each hole into a DbParameter,
                // so the ids are sent as parameters and not spliced into the SQL text. The
                // supplier id is the inbound invoice's IdPfjEmissor.
                await _context.Database.ExecuteSqlAsync($"""
                    EXEC neoX.sp_defineFornecedorSkuNf 
                    @idBeltaroFornecedor = {romaneio.LnfNotaFiscalEntrada?.IdPfjEmissor}, 
                    @idBeltaroNotaFiscalEntrada = {romaneio.IdNotaFiscal}
                    """, cancellationToken
                );

                // SqlQuery maps result columns to PrdSkuFornecedorNfView properties by name.
                // Because the SQL is an EXEC, no further LINQ can be composed on it, and
                // ToListAsync runs it exactly as written. The list then replaces the view's
                // PrdSkuFornecedorNf.
                romaneio.LnfNotaFiscalEntrada.PrdSkuFornecedorNf = await _context.Database
                    .SqlQuery<PrdSkuFornecedorNfView>($"EXEC neoX.sp_getFornecedorSkuNf @idBeltaroNotaFiscalEntrada = {romaneio.IdNotaFiscal}")
                    .ToListAsync();
            }

            // An empty manifest skips both loops and returns an empty list.
            return result;
        }
    }
}
