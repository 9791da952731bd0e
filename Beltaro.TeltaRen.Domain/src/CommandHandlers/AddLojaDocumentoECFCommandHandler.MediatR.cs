/*
 * Maps an add-ECF-document command onto an LjDocumentoEcf entity and assigns its IdDocumentoEcf
 * before validating it and handing it to the context's Merge. A document that already exists for
 * the same branch code, equipment id and Coo keeps its id; otherwise the next id for the branch is
 * used. This handler calls no SaveChanges and opens no transaction itself.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers;

public class AddLojaDocumentoECFCommandHandler(TeltaRenContext context, IMapper mapper, IValidator<LjDocumentoEcf> validator, IDocumentoEcfQuery documentoEcfQuery) : IRequestHandler<AddLjDocumentoECFCommand, LjDocumentoEcf>
{
    private TeltaRenContext context = context;
    private readonly IValidator<LjDocumentoEcf> validator = validator;
    private readonly IMapper mapper = mapper;
    private readonly IDocumentoEcfQuery documentoEcfQuery = documentoEcfQuery;

    public async Task<LjDocumentoEcf> Handle(AddLjDocumentoECFCommand request, CancellationToken cancellationToken)
    {
        var entidade = mapper.Map<AddLjDocumentoECFCommand, LjDocumentoEcf>(request);

        // Looks up an earlier record by the three-part key of branch code, equipment id and Coo.
        // If the same document is sent again, it gets its existing id back instead of a newly
        // drawn one.
        var previousRecord = await this.documentoEcfQuery.ByCodigoFilialIdEquipamentoCoo(request.CodigoFilial, request.IdEquipamento, request.Coo).AsQueryable().FirstOrDefaultAsync();

        if (previousRecord != null)
            entidade.IdDocumentoEcf = previousRecord.IdDocumentoEcf;
        else
            entidade.IdDocumentoEcf = this.documentoEcfQuery.NextIdByBranch(request.CodigoFilial);

        // Validation runs after the id is assigned, so the validator sees the final key.
        validator.ValidateAndThrow(entidade);

        context.Merge(entidade);

        return entidade;
    }
}
