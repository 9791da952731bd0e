/*
 * Resolves a Clifor code for the CgcCpf in the request. When a supplier record matches, its Clifor
 * is returned. Otherwise a new value is drawn from the sequence named FORNECEDORES.CLIFOR.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetAllFornecedorQueryHandler : IQueryHandler<GetAllFornecedorQuery, string>
{
    IFornecedorQuery fornecedorQuery;
    ISequenceRepository sequenceRepository;
    public GetAllFornecedorQueryHandler(
        IFornecedorQuery fornecedorQuery,
        ISequenceRepository sequenceRepository
        )
    {
        this.fornecedorQuery = fornecedorQuery;
        this.sequenceRepository = sequenceRepository;
    }

    public async Task<string> Handle(GetAllFornecedorQuery request, CancellationToken cancellationToken = default)
    {
        // FirstOrDefaultAsync is given no ordering. If several records share the same CgcCpf, this
        // code does not fix which one supplies the Clifor.
        var record = await fornecedorQuery
            .ByCgcCpf(request.CgcCpf)
            .AsQueryable()
            .FirstOrDefaultAsync(cancellationToken);

        if (record is null)
        {
            // The new sequence value is not saved here. Two calls for the same unknown CgcCpf each
            // draw their own value.
            return await sequenceRepository.GetNewSequence("FORNECEDORES.CLIFOR");
        }

        return record.Clifor;
    }
}
