/*
 * Maps the command to an ECF document entity and reuses the id of a document already stored for
 * the same branch code, equipment id and COO, or else takes the next id for the branch. The entity
 * is then validated and handed to context.Merge. No SaveChangesAsync call is made here, so storing
 * it depends on a later save of the context.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers;

public class AddLojaDocumentoEcfCommandHandler(
    TeltaRenContext context,
    IMapper mapper,
	IValidator<LjDocumentoEcf> validator,
	IDocumentoEcfQuery documentoEcfQuery
) : ICommandHandler<AddLjDocumentoEcfCommand, LjDocumentoEcf>
{
	public async Task<LjDocumentoEcf> Handle(AddLjDocumentoEcfCommand request, CancellationToken cancellationToken = default)
	{
		var entidade = mapper.Map<LjDocumentoEcf>(request);

		var documentoExistente = await documentoEcfQuery.ByCodigoFilialIdEquipamentoCoo(request.CodigoFilial, request.IdEquipamento, request.Coo).FirstOrDefaultAsync(cancellationToken);
		if (documentoExistente != null){
			entidade.IdDocumentoEcf = documentoExistente.IdDocumentoEcf;
		}else {
			entidade.IdDocumentoEcf = documentoEcfQuery.NextIdByBranch(request.CodigoFilial);
		}

		// Validation runs after the id is chosen, so any rule on IdDocumentoEcf sees the final
		// value.
		await validator.ValidateAndThrowAsync(entidade, cancellationToken);
		context.Merge(entidade);
		return entidade;
	}

}
