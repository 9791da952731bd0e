/*
 * Generic MediatR query handler. It validates the request, asks the OnRequestData delegate for the
 * entity query, pages that query with ToPaginated, loads the list and maps it to the response type
 * with AutoMapper. OnRequestData must be set before Handle is called. Requests that are not
 * BaseQuery instances reach the delegate and pagination as null.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Helpers;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.QueryHandlers.Base
{
    public delegate IQueryable<D> RequestQueryable<D>(BaseQuery request);

    public class QueryHandlerBase<Entity, Request, Response>(IDataModuleErp dataModule, IMapper mapper, IValidator<Request> validator) : BaseQueryHandler(dataModule, mapper), IRequestHandler<Request, Response> where Request : IRequest<Response>
    {
        public IValidator<Request> _validator = validator;

        public RequestQueryable<Entity> OnRequestData { get; set; }

        public virtual async Task<Response> Handle(Request request, CancellationToken cancellationToken)
        {
            await _validator.ValidateAndThrowAsync(request, cancellationToken);

            // The `as` cast gives null for any request not derived from BaseQuery, and an unset
            // OnRequestData throws at Invoke.
            var query = this.OnRequestData.Invoke(request as BaseQuery).ToPaginated(request as BaseQuery);

            var result = await query.ToListAsync(cancellationToken);

            // The response type must have an AutoMapper map from List of Entity.
            return this.mapper.Map<Response>(result);
        }
    }
}
