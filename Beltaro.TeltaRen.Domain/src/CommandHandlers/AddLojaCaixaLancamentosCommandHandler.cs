/*
 * Upserts a cash-register entry keyed by IdCaixaLancamento. An existing row is read through the
 * query abstraction and attached. When there is none, a new entity is created with a generated
 * LancamentoCaixa that is unique for its filial and terminal. The request fields are then copied
 * onto the entity and saved. A changed existing row is also stamped with DataParaTransferencia.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.Helpers;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers;

public class AddLojaCaixaLancamentosCommandHandler(TeltaRenContext context, ILojaCaixaLancamentosQuery lojaCaixaLancamentosQuery) : ICommandHandler<AddLojaCaixaLancamentosCommand, LojaCaixaLancamento>
{
    public async Task<LojaCaixaLancamento> Handle(AddLojaCaixaLancamentosCommand request,
        CancellationToken cancellationToken = default)
    {
        var entidade = await lojaCaixaLancamentosQuery.AsQueryable().FirstOrDefaultAsync(i =>
                i.IdCaixaLancamento == request.IdCaixaLancamento,  cancellationToken);
        if (entidade is null)
        {
            string lancamentoCaixa = null!;
            // Generates codes until one is unused for the same CodigoFilial and Terminal. Each
            // attempt costs one database query, and there is no attempt limit.
            while (true)
            {
                lancamentoCaixa = SequenceHelper.GenLancamentoCaixa();

                if (!await context.LojaCaixaLancamentos.AnyAsync(i =>
                        i.LancamentoCaixa == lancamentoCaixa &&
                        i.CodigoFilial == request.CodigoFilial &&
                        i.Terminal == request.Terminal, cancellationToken))
                    break;
            }

            entidade = new LojaCaixaLancamento()
            {
                IdCaixaLancamento = request.IdCaixaLancamento,
                Terminal = request.Terminal,
                CodigoFilial = request.CodigoFilial,
                LancamentoCaixa = lancamentoCaixa,
            };
            context.Add(entidade);
        }
        else
        {
            // Attaching as Unchanged records the loaded values as the original snapshot. The
            // assignments below then mark the row Modified only where a value actually differs.
            context.Attach(entidade);
            context.Entry(entidade).State = EntityState.Unchanged;
        }

        // Date drops the time of day, so 14:30 on a given day is stored as midnight of that day.
        entidade.Data = request.Data.Date;
        entidade.Digitacao = request.Digitacao;
        entidade.CaixaVendedor = request.CaixaVendedor;
        entidade.EntradaCaixa = request.EntradaCaixa;
        entidade.SaidaCaixa = request.SaidaCaixa;
        entidade.Historico = request.Historico;
        entidade.TipoLancamentoCaixa = request.TipoLancamentoCaixa;
        entidade.ValorCancelado = request.ValorCancelado;
        entidade.PeriodoFechamento = request.PeriodoFechamento;
        entidade.MotivoCancelamento = request.MotivoCancelamento;
        entidade.DataHoraCancelamento = request.DataHoraCancelamento;
        entidade.Coo = request.Coo;
        entidade.IdEquipamento = request.IdEquipamento;

        // A new entity is in the Added state, so this check only matches an existing row. It
        // detects changes under EF Core's default automatic detection. If every copied value
        // equals the stored one, the state stays Unchanged, no stamp is set and no update is sent.
        if (context.Entry(entidade).State == EntityState.Modified)
        {
            // Local time is used. The value is assigned before SaveChangesAsync, so it is written
            // in the same update.
            entidade.DataParaTransferencia = DateTime.Now;
        }


        await context.SaveChangesAsync(cancellationToken);
        return entidade;
    }
}
