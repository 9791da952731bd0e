/*
 * Creates an integration batch. AutoMapper maps the incoming command into a LoteIntegracao entity,
 * which is passed to the injected _command service for creation, and then true is returned.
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
    public class LoteIntegracaoCreateCommandHandler : ICommandHandler<AddLoteIntegracaoCommand, bool>
    {
        private readonly ILoteIntegracaoQuery _command;
        private readonly IMapper _mapper;

        public LoteIntegracaoCreateCommandHandler(ILoteIntegracaoQuery command, IMapper mapper)
        {
            _command = command;
            _mapper = mapper;
        }

        public async Task<bool> Handle(AddLoteIntegracaoCommand request, CancellationToken cancellationToken = default)
        {
            // The resulting fields depend on the AutoMapper map configured from
            // AddLoteIntegracaoCommand to LoteIntegracao.
            var loteIntegracao = _mapper.Map<LoteIntegracao>(request);
            // The cancellation token is not forwarded here. Any exception from creation propagates
            // instead of returning false.
            await _command.CreateLotIntegracao(loteIntegracao);

            return true;
        }
    }
}
