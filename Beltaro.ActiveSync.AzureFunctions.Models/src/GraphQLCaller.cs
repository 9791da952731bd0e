/*
 * Bundles one GraphQL request: the query text, an operation name, variables held as any object,
 * extra headers by name, and the base API address to send it to.
 */
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models
{
    public class GraphQLCaller
    {
        public string Query { get; set; }
        public string OperationName { get; set; }
        public object Variables { get; set; }
        public Dictionary<string, string> Headers { get; set; }
        public string URLGraphQLBaseApi { get; set; }
    }
}
