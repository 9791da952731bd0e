/*
 * Returns one page of sales marked with the "VENDAS_CONSUMIVEL" child table, with their consumable
 * lines loaded. Handle asks ObterVendaConsumivel for the filtered query, counts every match, then
 * fetches the requested page newest first and maps it to VendaConsumivel items through AutoMapper.
 * The result carries the requested page number and size together with the unpaged total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.QueryHandlers
{
    public class GetVendaConsumivelHandler : IQueryHandler<GetVendaConsumivelQuery, VendaConsumivelResult>
    {
        private readonly TeltaRenContext _context;
        private readonly IMapper _mapper;

        public GetVendaConsumivelHandler(TeltaRenContext context, IMapper mapper)
        {
            _context = context;
            _mapper = mapper;
        }

        public async Task<VendaConsumivelResult> Handle(
            GetVendaConsumivelQuery request,
            CancellationToken cancellationToken = default)
        {
            var query = ObterVendaConsumivel(request);

            // The count runs on the filtered but unpaged query, so TotalItems is the full number
            // of matches, not the size of this page.
            var total = await query.CountAsync(cancellationToken);
            var lista = await query
                .OrderByDescending(x => x.Emissao)
                .Skip((request.Pagina - 1) * request.Registros)
                .Take(request.Registros)
                .ToListAsync(cancellationToken);
            var mapList = _mapper.Map<List<VendaConsumivel>>(lista);

            var response = new VendaConsumivelResult();
            response.Pagina = request.Pagina;
            response.Registros = request.Registros;
            response.TotalItems = total;
            response.PedidosConsumivel = mapList;

            return response;
        }

        private IQueryable<Venda> ObterVendaConsumivel(GetVendaConsumivelQuery request)
        {
            // AsNoTracking means the loaded sales are only read and are not tracked by the
            // context.
            var query = (IQueryable<Venda>)_context.Vendas
                .Include(x => x.VendasConsumivels)
                .AsNoTracking()
                .Where(v => v.TabelaFilha == "VENDAS_CONSUMIVEL");

            // Each text filter applies only when its value is non-empty, and the filters combine
            // with AND.
            if (!string.IsNullOrEmpty(request.Pedido))
                query = query.Where(x => x.Pedido == request.Pedido);
            if (!string.IsNullOrEmpty(request.Filial))
                query = query.Where(x => x.Filial == request.Filial);
            if (!string.IsNullOrEmpty(request.Cliente))
                query = query.Where(x => x.ClienteAtacado == request.Cliente);
            // The date range applies only when both ends are given; a single end on its own is
            // ignored.
            if (request.EmissaoInicial != null && request.EmissaoFinal != null)
            {
                DateTime start = request.EmissaoInicial.Value.Date;
                // Time parts are dropped and the end moves to the last tick of its day, so a final
                // date of day D still includes sales at 23:59 on D.
                DateTime endInclusive = request.EmissaoFinal.Value.Date.AddDays(1).AddTicks(-1);
                query = query.Where(x => x.Emissao >= start && x.Emissao <= endInclusive);
            }

            return query;
        }
    }
}
