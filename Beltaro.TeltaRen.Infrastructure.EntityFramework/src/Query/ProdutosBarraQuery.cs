/*
 * Barcode filters over ProdutosBarra that narrow the inherited Queryable and return the same
 * instance, so chained calls combine as AND conditions.
 */
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query;

public class ProdutosBarraQuery : Query<ProdutosBarra>, IProdutosBarraQuery
{
    public ProdutosBarraQuery(TeltaRenContext context) : base(context)
    {
    }

    public IProdutosBarraQuery ByCodigoBarras(string CodigoBarra)
    {
        if (!string.IsNullOrEmpty(CodigoBarra))
        {
            // Only the stored value is trimmed, so a stored "123  " matches "123", while an
            // argument with trailing spaces matches no row.
            Queryable = Queryable.Where(x => x.CodigoBarra.TrimEnd() == CodigoBarra);
        }
        return this;
    }

    public IProdutosBarraQuery ByCodigoBarrasList(List<string> CodigoBarra)
    {
        if (CodigoBarra is not null)
        {
            // A null list adds no filter, while an empty list matches no rows. Stored values are
            // compared untrimmed here, unlike ByCodigoBarras.
            Queryable = Queryable.Where(x => CodigoBarra.Contains(x.CodigoBarra));
        }
        return this;
    }

    public IProdutosBarraQuery ByCodigoBarrasClean(string CodigoBarra)
    {
        if (!string.IsNullOrEmpty(CodigoBarra))
        {
            // Hyphens are removed on both sides and the match is a substring test, so "78-91"
            // finds a stored "7891-234".
            Queryable = Queryable.Where(x => x.CodigoBarra.Replace("-","").Contains(CodigoBarra.Replace("-", "")));
        }
        return this;
    }
}
