/*
 * Records a terminal's cash-register opening entry, plus its closing entry when a closing date is
 * given. Entries are keyed by branch, terminal, closing period, entry type and calendar day.
 * Handle looks each entry up through the query object. AddOrUpdateLancamentoCaixa then either
 * creates a zero-valued entry with a fresh entry number or attaches the found one, and copies the
 * request's timestamp, seller and control id onto it. Both entries are staged on the shared
 * context and written by one SaveChangesAsync at the end.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System.Threading.Tasks;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Domain.Helpers;
using System;
using System.Linq;

namespace Beltaro.TeltaRen.Domain.CommandHandlers
{
    public class AddLojaCaixaLancamentosCtrlCommandHandler : ICommandHandler<AddLojaCaixaLancamentosCtrlCommand, bool>
    {
        private TeltaRenContext _context;
        private ILojaCaixaLancamentosQuery _lojaCaixaLancamentosQuery;
        /// <summary>
        /// Entry-type codes stored in TipoLancamentoCaixa for opening and closing.
        /// AddOrUpdateLancamentoCaixa also compares against the opening code to choose the history
        /// text.
        /// </summary>
        private readonly string _tipoAbertura;
        private readonly string _tipoFechamento;

        public AddLojaCaixaLancamentosCtrlCommandHandler(TeltaRenContext context, ILojaCaixaLancamentosQuery lojaCaixaLancamentosQuery)
        {
            _context = context;
            _lojaCaixaLancamentosQuery = lojaCaixaLancamentosQuery;
            _tipoAbertura = "00";
            _tipoFechamento = "99";
        }

        public async Task<bool> Handle(AddLojaCaixaLancamentosCtrlCommand request, CancellationToken cancellationToken = default(CancellationToken))
        {
            var lojaCaixaLancamentosAbertura = await GetLojaCaixaLancamento(request.CodigoFilial, request.Terminal, request.PeriodoFechamento, _tipoAbertura, request.DataAbertura, cancellationToken);

            await AddOrUpdateLancamentoCaixa(_context, request, lojaCaixaLancamentosAbertura, request.DataAbertura, _tipoAbertura);

            // The closing entry is handled only when a closing date exists, so a terminal still
            // open gets just its opening entry.
            if (request.DataFechamento != null)
            {
                var lojaCaixaLancamentosFechamento = await GetLojaCaixaLancamento(request.CodigoFilial, request.Terminal, request.PeriodoFechamento, _tipoFechamento, request.DataFechamento.Value, cancellationToken);

                await AddOrUpdateLancamentoCaixa(_context, request, lojaCaixaLancamentosFechamento, request.DataFechamento.Value, _tipoFechamento);

            }

            // A single save commits both entries together. The method returns true whenever no
            // exception is thrown.
            await _context.SaveChangesAsync(cancellationToken);
            return true;
        }

        /// <summary>
        /// Returns the first match or null. Only the date part of data is compared, so any time on
        /// the same day finds the entry stored with that Data.
        /// </summary>
        private async Task<LojaCaixaLancamento> GetLojaCaixaLancamento(string codigoFilial, string terminal, string periodoFechamento, string tipoLancamentoCaixa, DateTime data, CancellationToken cancellationToken)
        {
            return await _lojaCaixaLancamentosQuery.AsQueryable()
                .FirstOrDefaultAsync(i => i.CodigoFilial == codigoFilial && i.Terminal == terminal
                    && i.Data == data.Date && i.PeriodoFechamento == periodoFechamento && i.TipoLancamentoCaixa == tipoLancamentoCaixa, cancellationToken);
        }

        private async Task AddOrUpdateLancamentoCaixa(TeltaRenContext context, AddLojaCaixaLancamentosCtrlCommand request, LojaCaixaLancamento lancamento, DateTime data, string tipoLancamentoCaixa)
        {
            // Gives "Abertura do Terminal" for the opening code and "Fechamento do Terminal" for
            // any other code.
            var historico = tipoLancamentoCaixa == _tipoAbertura ? "Abertura" : "Fechamento";
            historico += " do Terminal";

            if (lancamento == null)
            {
                var lancamentoCaixa = SequenceHelper.GenLancamentoCaixa();

                // Draws new numbers until none is already stored for this branch and terminal, so
                // the generated number is unique per branch and terminal in the database.
                while (await context.LojaCaixaLancamentos.AnyAsync(i => i.LancamentoCaixa == lancamentoCaixa && i.CodigoFilial == request.CodigoFilial && i.Terminal == request.Terminal))
                {
                    lancamentoCaixa = SequenceHelper.GenLancamentoCaixa();
                }

                lancamento = new LojaCaixaLancamento
                {
                    Terminal = request.Terminal,
                    CodigoFilial = request.CodigoFilial,
                    Data = data.Date,
                    PeriodoFechamento = request.PeriodoFechamento,
                    TipoLancamentoCaixa = tipoLancamentoCaixa,
                    Historico = historico,
                    EntradaCaixa = 0,
                    SaidaCaixa = 0,
                    ValorCancelado = 0,
                    LxStatusCaixa = 1,
                    LancamentoCaixa = lancamentoCaixa,
                };

                // New entries stay in the Added state, so the Modified check below never holds for
                // them.
                context.Add(lancamento);
            }
            else
            {
                context.Attach(lancamento);
                // Marks the found entry Unchanged so that only the assignments below can mark it
                // for update.
                context.Entry(lancamento).State = EntityState.Unchanged;
            }

            // Digitacao keeps the full timestamp, while Data holds only the day.
            lancamento.Digitacao = data;
            lancamento.CaixaVendedor = request.CaixaVendedor;
            lancamento.IdCaixaCtrl = request.IdCaixaCtrl;

            // Entry runs change detection, so an existing entry becomes Modified only when one of
            // the three values above actually differs.
            if (context.Entry(lancamento).State == EntityState.Modified)
            {
                lancamento.DataParaTransferencia = DateTime.Now;
            }
        }
    }
}
