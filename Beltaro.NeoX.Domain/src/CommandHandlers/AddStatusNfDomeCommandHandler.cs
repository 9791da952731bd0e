/*
 * Maps an add-status command to an LnfStatusNotaFiscalDome entity and saves it through the
 * injected store's CreateChaveStatusNfDome call.
 */
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public class AddStatusNfDomeCommandHandler : ICommandHandler<AddChaveNfStatusDomeCommand, bool>
    {
        private IChaveNfStatusDomeQuery _query;
        private IMapper _mapper;

        /// <summary>
        /// The parameter named command is the store that persists entities, kept as _query.
        /// </summary>
        public AddStatusNfDomeCommandHandler(IChaveNfStatusDomeQuery command, IMapper mapper)
        {
            _query = command;
            _mapper = mapper;
        }


        public async Task<bool> Handle(AddChaveNfStatusDomeCommand request, CancellationToken cancellationToken = default)
        {
            var entityDome = _mapper.Map<LnfStatusNotaFiscalDome>(request);

            await _query.CreateChaveStatusNfDome(entityDome);

            // True is the only return value, so any failure arrives as an exception from the
            // mapping or create call.
            return true;
        }
    }
}
