/*
 * Answers a romaneio adjustment request by loading the adjustment rows for one romaneio id through
 * the injected query object and projecting the first match into an inventory view. The view
 * combines the adjustment's own fields with the date fields of its parent romaneio and the branch
 * name. It also carries each counted SKU together with that SKU's barcodes.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Infrastructure.Abstraction;
using System.Threading;
using System.Threading.Tasks;
using Beltaro.NeoX.Entity;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers
{
    public class StkRomaneioAjusteQueryHandler : IQueryHandler<StkRomaneioAjusteRequestQuery, StkRomaneioAjusteInventarioView>
    {
        /// <summary>
        /// Set only by the constructor; the handler keeps no other state, so each call to Handle
        /// depends only on the request and on this query.
        /// </summary>
        private IStkRomaneioAjusteQuery _query;

        public StkRomaneioAjusteQueryHandler(IStkRomaneioAjusteQuery query)
        {
            _query = query;
        }

        /// <summary>
        /// Resolves to null when the query yields no row for the id, because FirstOrDefaultAsync
        /// returns the default instead of throwing; callers must handle that case.
        /// </summary>
        public async Task<StkRomaneioAjusteInventarioView> Handle(StkRomaneioAjusteRequestQuery request, CancellationToken cancellationToken = default(CancellationToken))
        {

            // AsNoTracking keeps the read-only results out of change tracking, and the single
            // Select means only the projected fields and navigations are read instead of whole
            // entities.
            return await _query.ByIdStkRomaneio(request.IdStkRomaneio).AsQueryable().AsNoTracking()
                                        .Select(i => new StkRomaneioAjusteInventarioView()
                                        {
                                            IdStkRomaneio = i.IdStkRomaneio,
                                            IdBeltaro = i.IdBeltaro,
                                            DescInventario = i.DescInventario,
                                            LxTipoAjuste = i.LxTipoAjuste,
                                            ObsInventario = i.ObsInventario,
                                            ResponsavelAjuste = i.ResponsavelAjuste,
                                            LxMetodoRecontagem = i.LxMetodoRecontagem,
                                            DataRomaneio = i.IdStkRomaneioNavigation.DataRomaneio,
                                            DataStkMov = i.IdStkRomaneioNavigation.DataStkMov,
                                            NomeFilial = i.IdStkRomaneioNavigation.TbcFilialPfj.NomeFilial,
                                            Items = i.StkRomaneioAjusteItems.Select(i => new StkRomaneioAjusteItemInventarioView() {
                                                                                        IdSku = i.IdSku,
                                                                                        QtdeContagem = i.QtdeContagem,
                                                                                        CodigoBarras = i.IdSkuNavigation.PrdSkuCodigoBarras.Select(i => new PrdSkuCodigoBarraInventarioView()
                                                                                        {
                                                                                            CodigoBarra = i.CodigoBarra.TrimEnd()
                                                                                        }).ToList()}).ToList()
                                        }).FirstOrDefaultAsync(cancellationToken);
        }

    }
}
