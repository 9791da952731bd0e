/*
 * Builds filters over Filial rows through chained calls. Each By method wraps the inherited
 * Queryable in one more Where clause and returns the same instance, so successive calls combine as
 * AND conditions on one shared query. None of these methods skips an empty argument: each one
 * always adds its equality test, even for null or an empty string.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    /// <summary>
    /// The context goes straight to the Query&lt;Filial&gt; base, which supplies the Queryable that
    /// every method here narrows and reassigns.
    /// </summary>
    public class FilialQuery(TeltaRenContext context) : Query<Filial>(context), IFilialQuery
    {
        public IFilialQuery ById(string codigo)
        {
            Queryable = Queryable.Where(x => x.CodFilial == codigo);
            return this;
        }

        public IFilialQuery ByDescricao(string descricao)
        {
            Queryable = Queryable.Where(x => x.DescricaoFilial == descricao);
            return this;
        }
        public IFilialQuery ByCgcCpf(string cgcCpf)
        {
            Queryable = Queryable.Where(x => x.CgcCpf == cgcCpf);
            return this;
        }
        public IFilialQuery ByCliFor(string clifor)
        {
            Queryable = Queryable.Where(x => x.Clifor == clifor);
            return this;
        }
        public IFilialQuery ByMatriz(string matriz)
        {
            Queryable = Queryable.Where(x => x.Matriz == matriz);
            return this;
        }
        public IFilialQuery ByMatrizFiscal(string matrizFiscal)
        {
            Queryable = Queryable.Where(x => x.MatrizFiscal == matrizFiscal);
            return this;
        }
        public IFilialQuery ByEmpresa(int empresa)
        {
            Queryable = Queryable.Where(x => x.Empresa == empresa);
            return this;
        }
    }
}
