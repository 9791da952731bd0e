/*
 * Applies 1-based page selection to a query, rejecting a page or page size of zero or less.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Queries;

namespace Beltaro.TeltaRen.Domain.Helpers;

public static class PaginationQueryHandlerHelper
{
    public static IQueryable<T> ToPaginated<T>(this IQueryable<T> data, BaseQuery request)
    {
        if (request.Pagina <= 0 || request.Registros <= 0)
        {
            throw new ArgumentException("Os campos 'Pagina' e 'Registros' são obrigatórios e devem ser maiores que 0.");
        }

        // Example: Pagina 3 with Registros 20 skips 40 rows and takes rows 41 to 60.
        var skipAmount = (request.Pagina - 1) * request.Registros;
        return data.Skip(skipAmount).Take(request.Registros);
    }
}
