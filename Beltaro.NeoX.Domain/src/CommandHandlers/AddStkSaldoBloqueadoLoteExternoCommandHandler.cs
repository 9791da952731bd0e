/*
 * Records approval results that an external system returns for the items of a stock-balance batch.
 * The item list is checked for presence and size first, the store code is resolved to its internal
 * id, and the batch must exist for that IdBeltaro and store. Each item is then loaded with its
 * batch through the context, and its fields and the batch's status are updated. Errors from all
 * items are collected, and nothing is saved if any item fails.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Utils;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public class AddStkSaldoBloqueadoLoteExternoCommandHandler : ICommandHandler<AddStkSaldoBloqueadoLoteExternoCommand, bool>
    {
        IStkSaldoLoteExternoQuery _query;
        ILjvLojaQuery _lojaQuery;
        NeoXContext _context;

        public AddStkSaldoBloqueadoLoteExternoCommandHandler(IStkSaldoLoteExternoQuery query, ILjvLojaQuery lojaQuery, NeoXContext context)
        {
            _query = query;
            _lojaQuery = lojaQuery;
            _context = context;
        }

        public async Task<bool> Handle(AddStkSaldoBloqueadoLoteExternoCommand command, CancellationToken cancellationToken = default)
        {
            #region Verificar a lista de itens
            if (command.Itens == null || command.Itens.Count == 0)
            {
                throw new AppException("A lista de itens está vazia.");
            }

            // If the variable is missing or not an integer, the limit is 100; with a value of 50,
            // a list of 51 items is rejected.
            var limite = int.TryParse(Environment.GetEnvironmentVariable("LIMITE_ITENS_SALDO_BLOQUEADO"), out var _limite) ? _limite : 100;
            if (command.Itens.Count > limite)
            {
                throw new AppException($"O número máximo permitido de itens é {limite}.");
            }
            #endregion

            // The store code is matched by equality, so only the store with exactly the given code
            // is used.
            var loja = await _lojaQuery.AsQueryable().FirstOrDefaultAsync(x=> x.CodLoja == command.CodLoja, cancellationToken);
            if(loja == null)
            {
                throw new AppException("Código da Loja não encontrado!");
            }

            // The batch filter below compares against this internal IdLoja, not the CodLoja sent
            // in the command.
            var codLoja = loja.IdLoja;

            // The batch must belong to both the given IdBeltaro and the resolved store; only
            // existence is checked here, so nothing is tracked.
            var existing = await _query.AsQueryable()
                .AsNoTracking()
                .AnyAsync(x => x.IdStkSaldoLoteExterno == command.IdLoteExterno && x.IdBeltaro == command.IdBeltaro && x.IdLoja == codLoja, cancellationToken);
            if (!existing)
            {
                throw new AppException("Lote não encontrado.");
            }

            var erros = new List<string>();

            foreach (var item in command.Itens)
            {
                // Items are read through the context with tracking, so the assignments below are
                // saved by SaveChangesAsync. The Include loads the parent batch so its fields can
                // be set. This runs one query per item.
                var itemEntity = await _context.StkSaldoLoteItemExterno
                    .Include(x => x.IdStkSaldoLoteExternoNavigation)
                    .FirstOrDefaultAsync(x => x.IdStkSaldoLoteExterno == command.IdLoteExterno && x.CodSkuExterno == item.CodSkuExterno, cancellationToken);

                if (itemEntity == null)
                {
                    erros.Add($"Item com código externo '{item.CodSkuExterno}' não encontrado no lote.");
                    continue;
                }

                // Only 1 (approved) and 2 (rejected) are accepted; any other value is reported as
                // an error.
                if (item.LxStatusSaldoItemAprovacao != 1 && item.LxStatusSaldoItemAprovacao != 2)
                {
                    erros.Add($"Item com código externo '{item.CodSkuExterno}' com status inválido. Os status válidos são: 1 - Aprovado, 2 - Reprovado.");
                    continue;
                }

                // Every valid item writes the same batch, so its return time and status 3 are set
                // again for each one.
                itemEntity.IdStkSaldoLoteExternoNavigation.DataHoraRetorno = Calendario.GetDataHoraBrasilia();
                itemEntity.IdStkSaldoLoteExternoNavigation.LxStatusSaldoLote = 3;
                itemEntity.QtdeRecebida = item.QtdeRecebida;
                itemEntity.IndicaDiff = item.IndicaDiff;
                itemEntity.LxStatusSaldoItemAprovacao = item.LxStatusSaldoItemAprovacao;
            }

            // Throwing here, before SaveChangesAsync, discards the changes already made to valid
            // items, so the update is all-or-nothing.
            if (erros.Count > 0)
            {
                throw new AppException($"Ocorreram erros na atualização:\n{string.Join("\n", erros)}");
            }

            // Item and batch changes are written together in this one call.
            await _context.SaveChangesAsync(cancellationToken);

            return true;
        }
    }
}
