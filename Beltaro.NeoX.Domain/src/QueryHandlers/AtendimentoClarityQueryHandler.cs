/*
 * Loads one service record by id with tracking disabled, along with its store code, start time and
 * every item that is not cancelled and has a linked SKU product, including that product's
 * barcodes. The items are then filtered in memory and mapped to view rows, one per kept item. An
 * id with no match yields an empty list.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models.Atendimento;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Domain.Utils;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.NeoX.Domain.QueryHandlers
{
    public class AtendimentoClarityQueryHandler
        :
            IQueryHandler<AtendimentoClarityRequestQuery, List<LjvAtendimentoClarityView>>
    {
        /// <summary>
        /// Set only by the constructor and used as the sole data source for the lookup.
        /// </summary>
        private IAtendimentoQuery _atendimentoQuery;

        public AtendimentoClarityQueryHandler(
            IAtendimentoQuery query
        )
        {
            _atendimentoQuery = query;
        }

        public async Task<List<LjvAtendimentoClarityView>> Handle(AtendimentoClarityRequestQuery request, CancellationToken cancellationToken = default)
        {
            // The projection pulls only the fields used below, including the product barcode
            // collection per item, so the later filtering runs on loaded data; FirstOrDefaultAsync
            // takes at most one record.
            var atendimentos = await _atendimentoQuery.AsQueryable()
                .AsNoTracking()
                .Where(x =>
                    x.IdAtendimento == request.IdAtendimento)
                .Select(x =>
                    new
                    {
                        x.IdAtendimento,
                        x.DataAtendimento,
                        x.HoraInicio,
                        Loja = x.LjvLoja.CodLoja,
                        Itens = x.LjvAtendimentoItems
                            .Where(item => !item.ItemCancelado && item.PrdSkuProduto != null)
                            .Select(
                                item => new
                                {
                                    item.IdSku,
                                    item.QtdeItem,
                                    item.CodigoBarra,
                                    item.SeqItem,
                                    CodigosBarra = item.PrdSkuProduto.PrdSkuCodigoBarras
                                }
                            ).ToList()
                    })
                .FirstOrDefaultAsync(cancellationToken);

            // Null here means no record matched the requested id.
            if (atendimentos == null)
                return [];

            // Each kept item becomes a row whose store code has trailing whitespace removed and
            // whose transaction id joins the record id and item sequence, so record 500 with item
            // 3 gives "500_3".
            return
                atendimentos.Itens.Where(item =>
                {
                    // Keeps only barcodes of the item's own SKU whose type code lies in the
                    // inclusive range 1 to 4.
                    var codigoBarras = item.CodigosBarra
                        .Where(b => b.IdSku == item.IdSku && b.LxTipoCodigoBarra >= 1 && b.LxTipoCodigoBarra <= 4)
                        .ToList();

                    var isBarCodeGTIN =
                        codigoBarras.Any(b => b.CodigoBarra == item.CodigoBarra);

                    var isCarCodeOtherCode =
                        !isBarCodeGTIN && codigoBarras.Count > 0;

                    // Together the two flags keep an item exactly when at least one qualifying
                    // barcode exists, whether or not it equals the item's own barcode.
                    return isBarCodeGTIN || isCarCodeOtherCode;
                }).Select(item =>
                    new LjvAtendimentoClarityView
                    {
                        SiteId = atendimentos.Loja.TrimEnd(),
                        Date = Calendario.ConvertToUtc(atendimentos.HoraInicio.Value),
                        TransactionId = $"{atendimentos.IdAtendimento}_{item.SeqItem}",
                        Quantity = (int)item.QtdeItem,
                        Identifier = item.CodigoBarra,
                    }).ToList()
                ;
        }
    }
}
