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
    /// Builds shipping manifest views for one IdBeltaro, attaching supplier item rules to manifests
    /// with an inbound invoice and outbound invoices to those without.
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
            // The ordering by manifest then detail fixes the result order; the rows are untracked
            // because they are only read.
            var romaneios = await _stkRomaneioNfQuery
                .ByIdBeltaroNotaFiscalEntrada(request.IdBeltaro).OrderByIdStkRomaneioNf().ThenByIdStkRomaneioNfDetalhe().MarkAsNoTrack()
                .AsQueryable().ToListAsync(cancellationToken);

            foreach (var romaneio in romaneios)
            {
                await _romaneioValidator.ValidateAndThrowAsync(romaneio, cancellationToken);

                // Inbound invoices here are loaded only to be validated; their data is not
                // attached to the result.
                if (romaneio.IdBeltaroNotaFiscalEntrada != null)
                {
                    var notasFicaisEntrada = await _notaFiscalEntradaQuery
                        .ByIdBeltaroNotaFiscalEntrada(romaneio.IdBeltaroNotaFiscalEntrada.Value)
                        .OrderByDescendingDataHoraCriacaoEntrada()
                        .SetQueryTimeout(TimeSpan.FromMinutes(2))
                        .AsQueryable().ToListAsync(cancellationToken);

                    if (notasFicaisEntrada != null)
                    {
                        foreach (var notaFiscalEntrada in notasFicaisEntrada)
                        {
                            await _entradaValidator.ValidateAndThrowAsync(notaFiscalEntrada, cancellationToken);
                        }
                    }
                }
            }

            // Split point: mapped views with an inbound invoice get supplier item rules, the rest
            // are treated as directed transfers.
            var result = _mapper.Map<List<StkRomaneioNfView>>(romaneios);
            
            foreach (var romaneio in result.Where(i => i.LnfNotaFiscalEntrada != null))
            {
                // Writes through the stored procedure before the following read, so the read must
                // stay after it. The interpolated values are sent as SQL parameters.
                await _context.Database.ExecuteSqlAsync($"""
                    EXEC neoX.sp_defineFornecedorSkuNf 
                    @idBeltaroFornecedor = {romaneio.LnfNotaFiscalEntrada?.IdBeltaroFornecedor}, 
                    @idBeltaroNotaFiscalEntrada = {romaneio.IdLinxnotaFiscalEntrada}
                    """, cancellationToken
                );

                // Reads back the rows the previous procedure defined for this invoice; no
                // cancellation token is passed.
                var skuFornecedorNotaFiscal = await _context
                    .Set<PrdSkuFornecedorNotaFiscal>()
                    .FromSqlInterpolated($"EXEC neoX.sp_getFornecedorSkuNf @idBeltaroNotaFiscalEntrada = {romaneio.IdLinxnotaFiscalEntrada}")
                    .ToListAsync();

                romaneio.PrdSkuFornecedorNf = _mapper.Map<List<PrdSkuFornecedorNfView>>(skuFornecedorNotaFiscal);
            }

            // Lazy query over result, evaluated once by the loop below.
            var directedTransfer = result.Where(i => i.LnfNotaFiscalEntrada is null);

            foreach (var romaneio in directedTransfer)
            {
                // One database call per manifest detail; large manifests mean many round trips.
                var notasFicaisSaida = await _notaFiscalSaidaQuery.GetNotaFiscalSaidasByIdStkRomaneioNfDetalhe(romaneio.IdStkRomaneioNfDetalhe);

                foreach (var notaFiscalSaida in notasFicaisSaida)
                {
                    // Any invalid outbound invoice aborts the whole request, discarding work
                    // already done.
                    await _saidaValidator.ValidateAndThrowAsync(notaFiscalSaida, cancellationToken);
                }

                romaneio.LnfNotaFiscalSaida = _mapper.Map<List<LnfNotaFiscalSaidaView>>(notasFicaisSaida);
            }

            return result;
        }
    }
}
