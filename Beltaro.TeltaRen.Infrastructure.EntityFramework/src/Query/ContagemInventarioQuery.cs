/*
 * Narrows Contagem rows by count name, or by branch and issue date. Each condition is stacked on
 * the inherited Queryable, and the method returns this for chaining. Null or empty text arguments
 * add no condition.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    /// <summary>
    /// Reads from TeltaRenEstoqueContext rather than TeltaRenContext.
    /// </summary>
    public class ContagemInventarioQuery : Engine.Infrastructure.Query<Contagem>, IContagemQuery
    {
        public ContagemInventarioQuery(TeltaRenEstoqueContext context) : base(context)
        {
        }

        public IContagemQuery ByNomeContagem(string nomeContagem)
        {
            if (!string.IsNullOrEmpty(nomeContagem))
            {
                Queryable = Queryable.Where(x => x.NomeContagem.Equals(nomeContagem));
            }

            return this;
        }

        public IContagemQuery ByDataAjuste(string filial, DateTime emissao)
        {
            // The date filter depends on filial. With an empty branch the emissao bound is dropped
            // too, so every row is kept.
            if (!string.IsNullOrEmpty(filial))
            {
                // The lower bound is inclusive, so a row issued exactly at emissao is kept.
                Queryable = Queryable.Where(x => x.Filial.Equals(filial) && x.Emissao >= emissao);
            }

            return this;
        }
    }
}
