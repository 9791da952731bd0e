/*
 * Opens a new external lot-balance batch for a store and returns it as a view. The store is found
 * by its code, taking its first deposit id, and an AppException is thrown if the store or a
 * deposit is missing. If an open batch already exists for the same Beltaro id, store and partial
 * flag, its status is set to 8 with its own save. A new batch with status 0 is then inserted and
 * saved. The result is mapped to the view, with the store code filled in.
 */
using AutoMapper;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.Estoque;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public class AddStkSaldoLoteExternoCommandHandler : ICommandHandler<AddStkSaldoLoteExternoCommand, StkSaldoLoteExternoView>
    {
        private readonly IMapper mapper;
        private readonly ILjvLojaQuery lojaQuery;
        private readonly NeoXContext context;

        public AddStkSaldoLoteExternoCommandHandler(
            IMapper mapper,
            ILjvLojaQuery lojaQuery,
            NeoXContext context)
        {
            this.mapper = mapper;
            this.lojaQuery = lojaQuery;
            this.context = context;
        }

        public async Task<StkSaldoLoteExternoView> Handle(AddStkSaldoLoteExternoCommand command, CancellationToken cancellationToken = default)
        {
            // Matches the store code exactly, so only the store with that code is picked.
            var loja = await lojaQuery.AsQueryable()
                .AsNoTracking()
                .Select(x => new { x.CodLoja, x.IdLoja, IdStkDeposito = x.StkDepositos.Select(d => d.IdStkDeposito).FirstOrDefault() })
                .FirstOrDefaultAsync(x => x.CodLoja == command.CodLoja, cancellationToken) ?? throw new AppException($"Código da Loja não encontrado!");

            // FirstOrDefault over an empty deposit list gives 0, so a store with no deposit ends
            // up here.
            if (loja.IdStkDeposito == 0)
            {
                throw new AppException("Depósito não encontrado para a loja.");

            }

            // Only an open batch (status 0) for the same Beltaro id, store and partial flag counts
            // as the one being superseded.
            var lote = await context.StkSaldoLoteExterno
                .AsNoTracking()
                .FirstOrDefaultAsync(x => x.IdBeltaro == command.IdBeltaro &&
                                       x.IdLoja == loja.IdLoja &&
                                       x.LxStatusSaldoLote == 0 &&
                                       x.IndicaLoteParcial == command.IndicaLoteParcial, cancellationToken);

            if (lote != null)
            {
                // Only the key and the new status are set on this stub, and only that property is
                // marked modified, so the update touches LxStatusSaldoLote alone. The read above
                // used AsNoTracking, so it leaves no tracked instance with this key in the
                // context.
                var loteLocal = new Entity.StkSaldoLoteExterno()
                {
                    IdStkSaldoLoteExterno = lote.IdStkSaldoLoteExterno,
                    LxStatusSaldoLote = 8,
                };
                context.StkSaldoLoteExterno.Attach(loteLocal);

                context.Entry(loteLocal).Property(x => x.LxStatusSaldoLote).IsModified = true;
                await context.SaveChangesAsync(cancellationToken);
            }

            // The new batch starts open (status 0), uses the store's first deposit, and takes its
            // creation time from the Brasília clock helper.
            var entity = new Entity.StkSaldoLoteExterno
            {
                IdBeltaro = command.IdBeltaro,
                IdLoja = loja.IdLoja,
                IdStkDeposito = loja.IdStkDeposito,
                DataHoraCriacao = Utils.Calendario.GetDataHoraBrasilia(),
                ObsLote = null!,
                LxStatusSaldoLote = 0,
                IndicaLoteParcial = command.IndicaLoteParcial
            };

            await context.StkSaldoLoteExterno.AddAsync(entity, cancellationToken);

            await context.SaveChangesAsync(cancellationToken);

            // Mapping runs after the save, so any values the database generated for the entity are
            // already set.
            var view = mapper.Map<StkSaldoLoteExternoView>(entity);

            // The view's store code comes from the command with surrounding whitespace removed,
            // not from the entity.
            view.CodLoja = command.CodLoja.Trim();

            return view;
        }
    }
}
