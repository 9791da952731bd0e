/*
 * Rewrites each GraphQL error's message to the exception message plus every inner exception
 * message in brackets, e.g. outer "A" and inner "B" give "A[B]".
 */
using HotChocolate;
using HotChocolate.Execution;
using System.Text;

namespace Beltaro.NeoX.Api;

public class GraphQLErrorFilter : IErrorFilter
{
    public IError OnError(IError error)
    {
        StringBuilder message = new(error?.Exception?.Message ?? "Erro não determinado GraphQL");
        var exception = error?.Exception?.InnerException;
        while (exception is not null)
        {
            message.Append($"[{exception.Message}]");
            exception = exception.InnerException;
        }
        return error.WithMessage(message.ToString());
    }
}
