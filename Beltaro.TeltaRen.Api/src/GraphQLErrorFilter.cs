/*
 * Rewrites each GraphQL error's message to the joined messages of its exception chain, outermost
 * first, and uses a fixed default text when the error carries no exception.
 */
using HotChocolate;
using HotChocolate.Execution;
using System;
using System.Linq;
using System.Text;

namespace Beltaro.TeltaRen.Api
{
    public class GraphQLErrorFilter : IErrorFilter
    {
        public IError OnError(IError error)
        {
            var message = "Erro não determinado GraphQL";
            if (error?.Exception != null)
            {
                var sb = new StringBuilder();
                sb.Append(error.Exception.Message);

                var ex = error.Exception.InnerException;
                while (ex != null)
                {
                    // Messages are appended with no separator, so an outer "A" and inner "B"
                    // produce "AB".
                    sb.Append(ex.Message);
                    ex = ex.InnerException;
                }

                message = sb.ToString();
            }

            return error.WithMessage(message);
        }
    }
}
