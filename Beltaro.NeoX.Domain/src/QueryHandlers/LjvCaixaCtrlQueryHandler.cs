/*
 * Looks up one cash-register control record by IdCaixaCtrl and flattens it into a single
 * LjvCaixaCtrlIView. Store, branch, terminal, operator and period values are reached through the
 * record's navigation properties. The projection and the id filter are built on the injected
 * ILjvCaixaCtrlQuery source and run as one database query.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models.Loja;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers
{
    public class LjvCaixaCtrlQueryHandler : IQueryHandler<LjvCaixaCtrlRequestQuery, LjvCaixaCtrlIView>
    {
        private ILjvCaixaCtrlQuery _ljvCaixaCtrlQuery;

        public LjvCaixaCtrlQueryHandler(ILjvCaixaCtrlQuery ljvCaixaCtrlQuery)
        {
            _ljvCaixaCtrlQuery = ljvCaixaCtrlQuery;
        }

        public async Task<LjvCaixaCtrlIView?> Handle(LjvCaixaCtrlRequestQuery request, CancellationToken cancellationToken = default)
        {
            // The filter is applied after Select, but it tests the projected IdCaixaCtrl, which EF
            // Core traces back to the entity column. As a result, projection and filter become one
            // SQL statement that reads at most one row, and an unknown id gives null. The
            // navigation chains are translated into joins in that statement and are not loaded as
            // entities.
            return await _ljvCaixaCtrlQuery.AsQueryable()
                .Select(i => new LjvCaixaCtrlIView
                {
                    IdCaixaCtrl = i.IdCaixaCtrl,
                    IdBeltaro = i.IdBeltaro,
                    DataHoraAbertura = i.DataHoraAbertura,
                    DataHoraFechamento = i.DataHoraFechamento,
                    IdMelravia = i.LjvCtrl.IdFilialPfjNavigation.IdMelravia,
                    CodTerminal = i.LjvTerminal.CodTerminal,
                    CodigoFilial = i.LjvCtrl.IdFilialPfjNavigation.CodigoFilial,
                    CodLoja = i.LjvCtrl.IdLojaNavigation.CodLoja,
                    CodVendedor = i.LjvVendedorOperadorCaixa.CodVendedor,
                    Periodo = i.VwLjvCaixaCtrlPeriodo.Periodo
                }
                ).FirstOrDefaultAsync(i => i.IdCaixaCtrl == request.IdCaixaCtrl, cancellationToken);
        }
    }
}
