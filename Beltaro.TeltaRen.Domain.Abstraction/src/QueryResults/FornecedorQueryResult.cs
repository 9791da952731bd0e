/*
 * Supplier query result carrying only the CpfCgc tax document number.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class FornecedorQueryResult
    {
        public string CpfCgc { get; set; }

    }
}
