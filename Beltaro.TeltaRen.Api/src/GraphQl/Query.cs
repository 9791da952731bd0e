/*
 * Acts as the GraphQL query root for HotChocolate, and every field requires an authorized caller.
 * Each field returns an IQueryable from an injected query service. The attribute middleware then
 * adds filtering, sorting, projection and offset paging to that IQueryable before it runs. As a
 * result the database receives one combined query rather than loading whole tables.
 */
using HotChocolate;
using HotChocolate.Authorization;
using HotChocolate.Data;
using HotChocolate.Types;
using Beltaro.TeltaRen.Domain.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Api.GraphQl;

public class Query
{
    /// <summary>
    /// Paging is listed before projection, filtering and sorting, which is the order HotChocolate
    /// expects, so rows are filtered and sorted before a page is cut. Pages here are capped at 1000
    /// items. The result also carries totalCount, which costs an extra count query.
    /// </summary>
    [Authorize]	
    [UseOffsetPaging(MaxPageSize = 1000, IncludeTotalCount = true)]
    [UseProjection]
    [UseFilteringAttribute]
    [UseSorting]
    public IQueryable<ClientesVarejo> ClienteVarejo(
        [Service] IClientesVarejoQuery context)
    {
        // AsNoTracking stops EF Core from tracking the returned entities, since they are only
        // read.
        return context.AsQueryable().AsNoTracking();
    }
    
    [Authorize]
    [UseOffsetPaging]
    [UseProjection]
    [UseFiltering]
    public IQueryable<ClientesVarejo> ClientesVarejo(
        [Service] IClientesVarejoQuery context)
    {
        // This field returns the same entity as ClienteVarejo, but with the default paging limits,
        // no totalCount, no sorting, and tracking left on.
        return context.AsQueryable();
    }
    
    [Authorize]
    [UseOffsetPaging]
    [UseProjection]
    [UseFiltering]
    public IQueryable<ProdutosBarraInventario> Contagem(
        [Service] IProdutosBarraInventarioQuery context)
    {
        // Although the field is named Contagem, it yields ProdutosBarraInventario rows from their
        // own query service.
        return context.AsQueryable();
    }

    [Authorize]
    [UseOffsetPaging]
    [UseProjection]
    [UseFiltering]
    public IQueryable<LojaNotaFiscal> LojaEstoqueMovimento(
        [Service] ILojaEstoqueMovimentoQuery context)
    {
        return context.AsQueryable();
    }
    
    [Authorize]
    [UseOffsetPaging]
    [UseProjection]
    [UseFiltering]
    public IQueryable<LojaNotaFiscal> LojaNotaFiscal(
        [Service] ILojaNotaFiscalQuery context)
    {
        return context.AsQueryable();
    }

    [Authorize]
    [UseOffsetPaging]
    [UseProjection]
    [UseFiltering]
    public IQueryable<LojaVendaPgto> LojaVenda(
        [Service] ILojaVendaQuery context)
    {
        return context.AsQueryable();
    }
    
    [Authorize]	
    [UseOffsetPaging]
    [UseProjection]
    [UseFiltering]
    public IQueryable<RepositorioNfeXml> RepositorioNfeXml(
        [Service] IRepositorioNfeXmlQuery context)
    {
        // Include adds the RepositorioNfeXmlFatores collection to the query, so related factor
        // rows load together with each XML record.
        return context.AsQueryable().Include(r => r.RepositorioNfeXmlFatores);
    }

    [Authorize]
    [UseOffsetPaging]
    [UseProjection]
    [UseFiltering]
    public IQueryable<EstoqueProdutoSaldo> EstoqueProdutoSaldo(
        [Service] IEstoqueProdutoSaldoQuery context)
    {
        return context.AsQueryable();
    }
}
