using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System;
using System.Linq;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    /// <summary>
    /// Reads from TeltaRenEstoqueContext, so it pairs with the inventory store query, not the main
    /// context.
    /// </summary>
    public class ProdutoBarrasInventarioQuery : Query<ProdutosBarraInventario>, IProdutosBarraInventarioQuery
    {
        public ProdutoBarrasInventarioQuery(TeltaRenEstoqueContext context) : base(context)
        {
        }

        public IProdutosBarraInventarioQuery ByCodigoBarras(string codigoBarra)
        {
            // A null or empty barcode adds no filter and returns every inventory barcode row.
            if (!string.IsNullOrEmpty(codigoBarra))
                this.Queryable = this.Queryable.Where(x => x.CodigoBarra.Equals(codigoBarra));

            return this;
        }

        /// <summary>
        /// Matches any barcode of the list; a null list adds no filter.
        /// </summary>
        public IProdutosBarraInventarioQuery ByCodigoBarrasList(List<string> codigoBarras)
        {
            if (codigoBarras is not null)
                this.Queryable = this.Queryable.Where(x => codigoBarras.Contains(x.CodigoBarra));

            return this;
        }
    }
}
