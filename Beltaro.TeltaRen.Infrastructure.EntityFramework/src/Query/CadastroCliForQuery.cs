/*
 * Builds a filtered query over CadastroCliFor records from optional search values. Each By method
 * wraps the inherited Queryable in another Where and returns the same instance, so chained calls
 * combine as AND. Where only composes the expression and runs nothing itself. A null or empty
 * argument adds no condition, so callers can pass unset search fields without branching.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class CadastroCliForQuery : Engine.Infrastructure.Query<CadastroCliFor>, ICadastroCliForQuery
    {
        public CadastroCliForQuery(TeltaRenContext context) : base(context)
        {
        }

        public ICadastroCliForQuery ByNomeClifor(string nomeClifor)
        {
            // Skipping on null or empty means ByNomeClifor("") matches every row rather than none.
            // ClientesVarejoQuery handles empty input the opposite way.
            if (!string.IsNullOrEmpty(nomeClifor))
            {
                Queryable = Queryable.Where(x => x.NomeClifor.Equals(nomeClifor));
            }

            return this;
        }

        public ICadastroCliForQuery ByCliFor(string cliFor)
        {
            if (!string.IsNullOrEmpty(cliFor))
            {
                Queryable = Queryable.Where(x => x.Clifor.Equals(cliFor));
            }
            return this;
        }

        public ICadastroCliForQuery ByCodClifor(string codClifor)
        {
            if (!string.IsNullOrEmpty(codClifor))
            {
                Queryable = Queryable.Where(x => x.CodClifor.Equals(codClifor));
            }

            return this;
        }

        public ICadastroCliForQuery ByRazaoSocial(string razaoSocial)
        {
            if (!string.IsNullOrEmpty(razaoSocial))
            {
                Queryable = Queryable.Where(x => x.RazaoSocial.Equals(razaoSocial));
            }

            return this;
        }

        public ICadastroCliForQuery ByRgIe(string rgIe)
        {
            if (!string.IsNullOrEmpty(rgIe))
            {
                Queryable = Queryable.Where(x => x.RgIe.Equals(rgIe));
            }

            return this;
        }

        public ICadastroCliForQuery ByCgcCpf(string cgcCpf)
        {
            if (!string.IsNullOrEmpty(cgcCpf))
            {
                Queryable = Queryable.Where(x => x.CgcCpf.Equals(cgcCpf));
            }

            return this;
        }
    }
}
