/*
 * Fetches one cash-register entry by IdCaixaLancamento and projects it into an
 * LjvCaixaLancamentoView. Branch, store, terminal, operator code and period come through the
 * entry's cash-control record. The exit flag and external integration id come through the entry
 * type. The Coo and the serial number come through the fiscal-printer operation. Projection and
 * filter are composed on ILjvCaixaLancamentoQuery and run as a single query.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models.Loja;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers
{
    public class LjvCaixaLancamentoQueryHandler : IQueryHandler<LjvCaixaLancamentoRequestQuery, LjvCaixaLancamentoView>
    {
        private ILjvCaixaLancamentoQuery _ljvCaixaLancamentoQuery;

        public LjvCaixaLancamentoQueryHandler(ILjvCaixaLancamentoQuery ljvCaixaLancamentoQuery)
        {
            _ljvCaixaLancamentoQuery = ljvCaixaLancamentoQuery;
        }

        public async Task<LjvCaixaLancamentoView?> Handle(LjvCaixaLancamentoRequestQuery request, CancellationToken cancellationToken = default)
        {
            // FirstOrDefaultAsync tests the projected IdCaixaLancamento, and EF Core maps that
            // back to the entity column, so the filter runs in SQL. Only one row comes back, and
            // an unknown id returns null. Periodo is read from the control record's
            // VwLjvCaixaCtrlPeriodo, the same source LjvCaixaCtrlQueryHandler uses. An entry and
            // its control record therefore report the same period.
            return await _ljvCaixaLancamentoQuery.AsQueryable()
                .Select(i => new LjvCaixaLancamentoView
                {
                    IdCaixaLancamento = i.IdCaixaLancamento,
                    IdBeltaro = i.IdBeltaro,
                    DataHoraLancamento = i.DataHoraLancamento,
                    DataHoraCancelamento = i.DataHoraCancelamento,
                    Valor = i.Valor,
                    Historico = i.Historico,
                    Cancelado = i.Cancelado,
                    IdMelravia = i.IdCaixaCtrlNavigation.LjvCtrl.IdFilialPfjNavigation.IdMelravia,
                    CodigoFilial = i.IdCaixaCtrlNavigation.LjvCtrl.IdFilialPfjNavigation.CodigoFilial,
                    CodLoja = i.IdCaixaCtrlNavigation.LjvCtrl.IdLojaNavigation.CodLoja,
                    CodTerminal = i.IdCaixaCtrlNavigation.LjvTerminal.CodTerminal,
                    CodVendedor = i.IdCaixaCtrlNavigation.LjvVendedorOperadorCaixa.CodVendedor,
                    IndicaSaida = i.IdLancamentoTipoNavigation.IndicaSaida,
                    IdIntegracaoExterno = i.IdLancamentoTipoNavigation.IdIntegracaoExterno,
                    Coo = i.IdEcfOperacaoNavigation.Coo,
                    NumeroSerie = i.IdEcfOperacaoNavigation.LjvEcf.NumeroSerie,
                    Periodo = i.IdCaixaCtrlNavigation.VwLjvCaixaCtrlPeriodo.Periodo
                })
                .FirstOrDefaultAsync(i => i.IdCaixaLancamento == request.IdCaixaLancamento, cancellationToken);
        }
    }
}
