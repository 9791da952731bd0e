/*
 * Handles the add-outgoing-invoice command by returning a new, default-constructed
 * LnfNotaFiscalSaida, without reading the request, touching a database or mapping anything.
 */
using System.Threading;
using System.Threading.Tasks;

using Microsoft.EntityFrameworkCore;

using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Validators;
using AutoMapper;

using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.Abstraction.DbContexts;
using Beltaro.NeoX.Domain.Abstraction.Commands.Request;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public class AddNotaFiscalSaidaCommandHandler : ICommandHandler<AddNotaFiscalSaidaCommand, LnfNotaFiscalSaida>
    {
        public async Task<LnfNotaFiscalSaida> Handle(AddNotaFiscalSaidaCommand request, CancellationToken cancellationToken = default)
        {
            // The request and cancellation token are both ignored, and the method has no await, so
            // the returned task is already complete.
            return new LnfNotaFiscalSaida();
        }
    }
}
