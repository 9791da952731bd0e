/*
 * Narrows Fornecedor rows through chained calls. Each call adds a Where clause to the inherited
 * Queryable and returns the same instance, so filters combine with AND. Every method ignores a
 * null or empty argument and leaves the query unchanged, so callers can pass optional criteria
 * directly.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class FornecedorQuery(TeltaRenContext context) : Query<Fornecedor>(context), IFornecedorQuery
    {
        public IFornecedorQuery ByFornecedor(string fornecedor)
        {
            if (!string.IsNullOrEmpty(fornecedor))
            {
                // Compares exactly, without the trimming and lower-casing that the other three
                // methods apply.
                Queryable = Queryable.Where(x => x.Fornecedor1.Equals(fornecedor));
            }
            return this;
        }

        public IFornecedorQuery ByCodFornecedor(string codFornecedor)
        {
            if (!string.IsNullOrEmpty(codFornecedor))
            {
                // Both sides are trimmed and lower-cased, so an argument of " AB1 " matches a
                // stored "ab1".
                Queryable = Queryable.Where(x => x.CodFornecedor.Trim().ToLower().Equals(codFornecedor.Trim().ToLower()));
            }
            return this;
        }

        public IFornecedorQuery ByCliFor(string cliFor)
        {
            if (!string.IsNullOrEmpty(cliFor))
            {
                Queryable = Queryable.Where(x => x.Clifor.Trim().ToLower().Equals(cliFor.Trim().ToLower()));
            }
            return this;
        }

        public IFornecedorQuery ByCgcCpf(string cgcCpf)
        {
            if (!string.IsNullOrEmpty(cgcCpf))
            {
                Queryable = Queryable.Where(x => x.CgcCpf.Trim().ToLower().Equals(cgcCpf.Trim().ToLower()));
            }
            return this;
        }
    }
}
