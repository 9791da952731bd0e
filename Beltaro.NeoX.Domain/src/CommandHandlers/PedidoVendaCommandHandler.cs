/*
 * Inserts or updates a sales order from an AddPedidoVendaCommand. The order's store is resolved
 * first, then the order row, then its customer, items, payments and deliveries with their
 * addresses, and finally a log row describing what changed. Each child step matches stored rows by
 * a natural key: SKU within the order, instalment number, and delivery position. A match reuses
 * the stored id and is marked Modified; otherwise a new id is drawn from the sequence repository
 * and the row is added. Cancellation and discount reasons missing from their tables are created on
 * demand. Each step calls SaveChangesAsync on the shared context before the next step begins.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Repositories;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.NeoX.Domain.CommandHandlers;

/// <summary>
/// Handles one order per Handle call. _idBandeiraRede and message are instance state that Handle
/// fills and its helpers read, so the helpers depend on Handle having run its earlier steps first.
/// </summary>
public class PedidoVendaCommandHandler : ICommandHandler<AddPedidoVendaCommand, LjvPedido>
{
    private readonly NeoXContext _db;
    private readonly IMapper _mapper;
    private readonly ILjvPedidoQuery _queryLjvPedido;
    private readonly ICrmPfjQuery _queryCrmPfj;
    private readonly ILjvPedidoItemQuery _queryLjvPedidoItem;
    private readonly ILjvPedidoEntregaQuery _queryLjvPedidoEntrega;
    private readonly IGeoCepsQuery _queryGeoCeps;
    private readonly ILjvLojasQuery _queryLjvLojas;
    private readonly ICrmPfjEnderecoQuery _queryCrmPfjEndereco;
    private readonly ILjvPedidoPgtoQuery _queryLjvPedidoPgto;
    private readonly IPrdSkuCodigoBarraQuery _queryPrdSkuCodigoBarra;
    private readonly ILjvMotivoDescontoQuery _queryMotivoDesconto;
    private readonly ILjvMotivoCancelamentoQuery _queryMotivoCancelamento;
    private readonly ILjvAdmCartaoQuery _queryAdmCartao;
    private readonly ITcsMoedaIndicadorQuery _queryMoedaIndicador;
    private readonly IValidator<LjvPedido> _validator;
    private readonly IValidator<CrmPfj> _validatorCliente;
    private readonly IValidator<CrmPfjEndereco> _validatorEndereco;
    private readonly IValidator<LjvPedidoItem> _validatorPedidoItens;
    private readonly IValidator<LjvPedidoEntrega> _validatorPedidoEntrega;
    private readonly ISequenceRepository _sequenceRepository;
    /// <summary>
    /// Overwritten in Handle from the resolved store before InsertUpdateCliente reads it, so
    /// customers are matched within the store's IdBandeiraRede.
    /// </summary>
    private int? _idBandeiraRede = 0;
    /// <summary>
    /// Created once in the constructor and only appended to. Handle passes it to
    /// InsertUpdatePedidoItem and InsertLogPedido, and on the update path copies it into the local
    /// builder.
    /// </summary>
    private readonly StringBuilder message;
    /// <summary>
    /// Stores the injected context, mapper, queries, validators and sequence repository; no other
    /// work happens here.
    /// </summary>
    public PedidoVendaCommandHandler(NeoXContext db, IMapper mapper, ILjvPedidoQuery queryLjvPedido, ICrmPfjQuery queryCrmPfj, ILjvPedidoItemQuery queryLjvPedidoItem, ILjvPedidoEntregaQuery queryLjvPedidoEntrega, IGeoCepsQuery queryGeoCeps, ILjvLojasQuery queryLjvLojas, ICrmPfjEnderecoQuery queryCrmPfjEndereco, ILjvPedidoPgtoQuery queryLjvPedidoPgto, IPrdSkuCodigoBarraQuery queryPrdSkuCodigoBarra, ILjvMotivoDescontoQuery queryMotivoDesconto, ILjvMotivoCancelamentoQuery queryMotivoCancelamento, ILjvAdmCartaoQuery queryAdmCartao, ITcsMoedaIndicadorQuery queryMoedaIndicador, IValidator<LjvPedido> validator, IValidator<CrmPfj> validatorCliente, IValidator<CrmPfjEndereco> validatorEndereco, IValidator<LjvPedidoItem> validatorPedidoItens, IValidator<LjvPedidoEntrega> validatorPedidoEntrega, ISequenceRepository sequenceRepository)
    {
        _db = db;
        _mapper = mapper;
        _queryLjvPedido = queryLjvPedido;
        _queryCrmPfj = queryCrmPfj;
        _queryLjvPedidoItem = queryLjvPedidoItem;
        _queryLjvPedidoEntrega = queryLjvPedidoEntrega;
        _queryGeoCeps = queryGeoCeps;
        _queryLjvLojas = queryLjvLojas;
        _queryCrmPfjEndereco = queryCrmPfjEndereco;
        _queryLjvPedidoPgto = queryLjvPedidoPgto;
        _queryPrdSkuCodigoBarra = queryPrdSkuCodigoBarra;
        _queryMotivoDesconto = queryMotivoDesconto;
        _queryMotivoCancelamento = queryMotivoCancelamento;
        _queryAdmCartao = queryAdmCartao;
        _queryMoedaIndicador = queryMoedaIndicador;
        _validator = validator;
        _validatorCliente = validatorCliente;
        _validatorEndereco = validatorEndereco;
        _validatorPedidoItens = validatorPedidoItens;
        _validatorPedidoEntrega = validatorPedidoEntrega;
        _sequenceRepository = sequenceRepository;
        message = new StringBuilder();
    }
    public async Task<LjvPedido> Handle(AddPedidoVendaCommand request, CancellationToken cancellationToken = default)
    {
        // This local shadows the field. The insert path uses only the field, while the update path
        // builds its header and changed totals here and then appends the field's item text at the
        // end.
        var message = new StringBuilder();
        var entidade = _mapper.Map<LjvPedido>(request);
        // Validation runs on the fully mapped order, before the navigations are cleared; a failure
        // throws and nothing has been saved yet.
        await _validator.ValidateAndThrowAsync(entidade, cancellationToken);
        // The mapped child collections and customer navigation are cleared so that Add or Attach
        // of the order touches only the order row. Children are written by the helpers from the
        // request instead.
        entidade.LjvPedidoAcaoPromocaos = null;
        entidade.LjvPedidoEntregaLista = null;
        entidade.LjvPedidoEntregas = null;
        entidade.LjvPedidoItems = null;
        entidade.LjvPedidoPgtos = null;
        entidade.LjvPedidoVendedors = null;
        entidade.IdCrmPfjNavigation = null;
        // Resolves the store by CodLoja; an unknown code throws AppException quoting the order
        // number and code before anything is written.
        var resultLoja = await _queryLjvLojas.ByCodLoja(request.CodLoja).AsQueryable().FirstOrDefaultAsync(cancellationToken) ?? throw new AppException($"Pedido: '{request.NumeroPedido}' contém loja inválida: '{request.CodLoja}'");

        // Copied before the customer step, because InsertUpdateCliente reads _idBandeiraRede.
        _idBandeiraRede = resultLoja.IdBandeiraRede;
        entidade.IdFilialPfj = resultLoja.IdFilialPfj;
        entidade.IdLoja = resultLoja.IdLoja;
        entidade.IdBeltaro = resultLoja.IdBeltaro;
        entidade.IdMelravia = resultLoja.IdMelravia;

        // Descriptions become ids, and a reason not yet stored is inserted at this point. A blank
        // cancellation reason gives null and a blank discount reason gives 0.
        entidade.IdMotivoCancelamento = GetMotivoCancelamento(resultLoja.IdBeltaro, request.MotivoCancelamento, cancellationToken).Result;
        entidade.IdMotivoDesconto = GetMotivoDesconto(resultLoja.IdBeltaro, request.MotivoDesconto).Result;
        // Request enums are stored as their numeric values in the Lx columns.
        entidade.LxTipoPedido = (byte?)request.TipoPedido;
        entidade.LxStatusPedido = (byte)request.StatusPedido;
        entidade.LxPedidoOrigem = (byte?)request.PedidoOrigem;
        entidade.LxTipoEntrega = (int?)request.TipoEntrega;


        // An empty NumeroPedido skips the lookup, so such an order always takes the insert path.
        LjvPedido? entidadeExists = null;
        if (!string.IsNullOrEmpty(entidade.NumeroPedido))
            entidadeExists = await _queryLjvPedido.ByIdMelraviaIdBeltaroNumeroPedidoIdLoja(entidade.IdMelravia, entidade.IdBeltaro, entidade.NumeroPedido, entidade.IdLoja).AsQueryable().AsNoTracking().FirstOrDefaultAsync(cancellationToken);

        // The customer is saved before the order so that entidade.IdCrmPfj is set both for the
        // order row and for the delivery addresses, which read it.
        if (request.IdCrmPfjNavigation is not null)
        {
            var idCrmPFj = await InsertUpdateCliente(request.IdCrmPfjNavigation, entidade, cancellationToken);
            entidade.IdCrmPfj = idCrmPFj.IdCrmPfj;
        }

        if (entidadeExists is null)
        {
            // The insert summary goes into the field first, so item lines appended by
            // InsertUpdatePedidoItem follow it in the single log entry.
            this.message.Append($"Integração Millenium: Pedido de Venda {entidade.NumeroPedido} inserido com successo. - Valor Total Bruto: {entidade.ValorTotalBruto} - Valor Total Líquido: {entidade.ValorTotalLiquido} - Status do Pedido: {entidade.LxStatusPedido} - Quantidade Entrega Total: {entidade.QtdeEntregarTotal} - Quantidade Líquida Total: {entidade.QtdeLiquidaTotal}");

            // InsertPedido must run before the children, since it assigns the IdPedido each child
            // copies.
            await InsertPedido(entidade, cancellationToken);
            await InsertUpdatePedidoItem(request, entidade, this.message, cancellationToken);
            await InsertUpdatePedidoPagto(request, entidade, cancellationToken);
            await InsertUpdatePedidoEntrega(request, entidade, cancellationToken);
            await InsertLogPedido(entidade, this.message, cancellationToken);

            return entidade;
        }

        // The stored IdPedido is reused, and UpdatePedido then writes every mapped column of the
        // order from the request.
        entidade.IdPedido = entidadeExists.IdPedido;
        await UpdatePedido(entidade, cancellationToken);
        await InsertUpdatePedidoItem(request, entidade, this.message, cancellationToken);
        await InsertUpdatePedidoPagto(request, entidade, cancellationToken);
        await InsertUpdatePedidoEntrega(request, entidade, cancellationToken);

        // The update header is always appended, whether or not any total changed.
        message.Append($"Integração Millenium: Alteração do Pedido de Venda {entidade.NumeroPedido}");

        // Each total is compared with entidadeExists, read untracked before the update. Only
        // changed totals are listed, e.g. a gross total going from 100 to 120 adds " - Valor Total
        // Bruto: 120".
        if (entidade.ValorTotalBruto != entidadeExists.ValorTotalBruto)
            message.Append($" - Valor Total Bruto: {entidade.ValorTotalBruto}");
        if (entidadeExists.ValorTotalLiquido != entidade.ValorTotalLiquido)
            message.Append($" - Valor Total Líquido: {entidade.ValorTotalLiquido}");
        if (entidadeExists.LxStatusPedido != entidade.LxStatusPedido)
            message.Append($" - Status do Pedido: {entidade.LxStatusPedido}");
        if (entidadeExists.QtdeEntregarTotal != entidade.QtdeEntregarTotal)
            message.Append($" - Quantidade Entrega Total: {entidade.QtdeEntregarTotal}");
        if (entidadeExists.QtdeLiquidaTotal != entidade.QtdeLiquidaTotal)
            message.Append($" - Quantidade Líquida Total: {entidade.QtdeLiquidaTotal}");

        // The field's item-change text follows the totals, e.g. "... - Valor Total Bruto: 120 -
        // Pedido Item número: 7 - Valor Líquido Item : 45".
        message.Append(this.message);

        // The log row written on the update path holds the header, any changed totals and any item
        // changes.
        if (message.ToString() != "")
            await InsertLogPedido(entidade, message, cancellationToken);


        // The result is re-read detached, with its children and customer. This lookup uses
        // NumeroPedido and IdBeltaro, narrowed to the IdPedido that was just updated.
        entidadeExists =
         await _queryLjvPedido.ByNumeroPedido(entidade.NumeroPedido)
        .ByIdBeltaro(entidade.IdBeltaro)
        .ByDescending()
        .AsQueryable()
        .Where(p => p.IdPedido == entidade.IdPedido)
        .Include(i => i.LjvPedidoItems)
        .Include(i => i.LjvPedidoEntregas)
        .Include(i => i.LjvPedidoPgtos)
        .Include(i => i.IdCrmPfjNavigation)
       .AsNoTracking()
        .FirstOrDefaultAsync(cancellationToken);

        // The insert path instead returns the tracked entidade without its children, while this
        // path returns the detached re-read row.
        return entidadeExists;
    }

    /// <summary>
    /// The customer is matched on CnpjCpf plus IdBandeiraRede. When found, every mapped column of
    /// the stored row is overwritten with the incoming values. The return value is read back by
    /// CnpjCpf plus IdBandeiraRede.
    /// </summary>
    private async Task<CrmPfj> InsertUpdateCliente(AddClienteCommand request, LjvPedido entidade, CancellationToken cancellationToken)
    {
        // The enum fields are cast to the column types after mapping; store keys come from the
        // order.
        var entidadeCrmPfj = _mapper.Map<CrmPfj>(request);
        entidadeCrmPfj.IdLoja = entidade.IdLoja;
        entidadeCrmPfj.IdBeltaro = entidade.IdBeltaro;
        entidadeCrmPfj.IdBandeiraRede = _idBandeiraRede;
        entidadeCrmPfj.IdIndicadorFiscalPfj = (short)request.IndicadorFiscal;
        entidadeCrmPfj.LxTipoLogradouro = (byte)request.TipoLogradouro;
        entidadeCrmPfj.LxSexo = (byte)request.TipoSexo;
        entidadeCrmPfj.LxTipoTelefone = (byte)request.TipoTelefone;
        entidadeCrmPfj.LxTipoEndereco = (byte)request.TipoEndereco;
        entidadeCrmPfj.LxEstadoCivil = (byte)request.EstadoCivil;
        entidadeCrmPfj.IdRegimeTributario = (short)request.RegimeTributario;

        // Validation throws before the lookup, so an invalid customer stops the order before the
        // order row is written.
        await _validatorCliente.ValidateAndThrowAsync(entidadeCrmPfj, cancellationToken);

        var existsEntidadeCrmPfj = await _queryCrmPfj.ByCnpjCpfIdBandeiraRede(entidadeCrmPfj.CnpjCpf, entidadeCrmPfj.IdBandeiraRede).AsQueryable().AsNoTracking().FirstOrDefaultAsync(cancellationToken);
        if (existsEntidadeCrmPfj is null)
        {
            // No sequence is drawn for a new customer; its IdCrmPfj is taken from the row read
            // back at the end.
            _db.Add(entidadeCrmPfj);
            await _db.SaveChangesAsync(cancellationToken);
        }
        else
        {
            entidadeCrmPfj.IdCrmPfj = existsEntidadeCrmPfj.IdCrmPfj;
            _db.Attach(entidadeCrmPfj);
            _db.Entry(entidadeCrmPfj).State = EntityState.Modified;
            await _db.SaveChangesAsync(cancellationToken);
        }

        return await _queryCrmPfj.ByCnpjCpfIdBandeiraRede(entidadeCrmPfj.CnpjCpf, entidadeCrmPfj.IdBandeiraRede).AsQueryable().AsNoTracking().FirstOrDefaultAsync(cancellationToken);
    }

    private async Task InsertPedido(LjvPedido entidade, CancellationToken cancellationToken)
    {
        // The id comes from the sequence repository before the insert, so children can copy
        // entidade.IdPedido straight after this save.
        entidade.IdPedido = _sequenceRepository.GetNextSequenceFromGuid("LX_LJV.LJV_PEDIDO");
        _db.Add(entidade);
        await _db.SaveChangesAsync(cancellationToken);
    }
    /// <summary>
    /// Attach with state Modified makes the save write every mapped scalar column from entidade,
    /// not only the values that differ from the stored row.
    /// </summary>
    private async Task UpdatePedido(LjvPedido entidade, CancellationToken cancellationToken)
    {
        _db.Attach(entidade);
        _db.Entry(entidade).State = EntityState.Modified;
        await _db.SaveChangesAsync(cancellationToken);
    }
    /// <summary>
    /// Items are matched by IdPedido plus the SKU found from each barcode. Matches are updated and
    /// new items are added, and all of them are saved in one call at the end. Change text for the
    /// log goes into mensagem. Stored items absent from the request are left as they are.
    /// </summary>
    private async Task InsertUpdatePedidoItem(AddPedidoVendaCommand request, LjvPedido entidade, StringBuilder mensagem, CancellationToken cancellationToken)
    {
        if (request.LjvPedidoItems is not null)
        {
            foreach (var item in request.LjvPedidoItems)
            {
                var pedidoItem = _mapper.Map<LjvPedidoItem>(item);

                // A blank barcode or one with no SKU throws AppException; items tracked earlier in
                // the loop are not saved by this method.
                if (string.IsNullOrWhiteSpace(item.CodBarra))
                    throw new AppException($"Pedido: '{request.NumeroPedido}' está com o código de barras nulo.");

                var resultSku = await _queryPrdSkuCodigoBarra.ByCodBarras(item.CodBarra).AsQueryable().AsNoTracking().FirstOrDefaultAsync(cancellationToken);
                if (resultSku is null)
                    throw new AppException($"Pedido: '{request.NumeroPedido}' contém um código de barras inválido: '{item.CodBarra}'");

                pedidoItem.IdSku = resultSku.IdSku;
                pedidoItem.IdBeltaro = entidade.IdBeltaro;
                pedidoItem.IdPedido = entidade.IdPedido;

                pedidoItem.LxTipoItem = (byte?)item.TipoItem;
                pedidoItem.LxTipoAtendimento = (short)item.TipoAtendimento;

                // Per-item reasons resolve the same way as the order's: missing ones are created,
                // blank cancellation gives null and blank discount gives 0.
                pedidoItem.IdMotivoCancelamento = GetMotivoCancelamento(entidade.IdBeltaro, item.MotivoCancelamento, cancellationToken).Result;
                pedidoItem.IdMotivoDesconto = GetMotivoDesconto(entidade.IdBeltaro, item.MotivoDesconto).Result;

                // Validation runs after IdSku, IdPedido and the reason ids are filled, so rules on
                // those keys see final values.
                await _validatorPedidoItens.ValidateAndThrowAsync(pedidoItem, cancellationToken);

                var pedidoItemExists = await _queryLjvPedidoItem.ByIdPedidoCodSku(entidade.IdPedido, resultSku.IdSku).AsQueryable().AsNoTracking().FirstOrDefaultAsync(cancellationToken);
                if (pedidoItemExists is not null)
                {
                    pedidoItem.IdPedidoItem = pedidoItemExists.IdPedidoItem;
                    // SeqItem is kept from the stored row together with its id, so an update does
                    // not renumber the item.
                    pedidoItem.SeqItem = pedidoItemExists.SeqItem;
                    _db.Attach(pedidoItem);
                    _db.Entry(pedidoItem).State = EntityState.Modified;
                    // Compared with the untracked stored row, so only real differences reach the
                    // log text.
                    GetMensagem(pedidoItem, pedidoItemExists, mensagem);
                }
                else
                {
                    // A new item gets a sequence id and a full line in the log text listing its
                    // values.
                    pedidoItem.IdPedidoItem = _sequenceRepository.GetNextSequenceFromGuid("LX_LJV.LJV_PEDIDO_ITEM");
                    _db.LjvPedidoItem.Add(pedidoItem);
                    mensagem.Append($" - Pedido Item número: {pedidoItem.IdPedidoItem} - Valor Líquido Item: {pedidoItem.ValorItem} - Valor Bruto Item: {pedidoItem.PrecoBrutoItem} - Quantidade Bruta Item: {pedidoItem.QtdeEntregarItem} - Quantidade Líquida Item: {pedidoItem.QtdeLiquidaItem}");
                }
            }
            // One save covers all items, and only runs when the request has an item list.
            await _db.SaveChangesAsync(cancellationToken);
        }
    }

    /// <summary>
    /// The item number header is appended only when at least one of the four values differs,
    /// followed by one segment per changed value. For example, ValorItem 50 becoming 45 with the
    /// rest equal gives " - Pedido Item número: 7 - Valor Líquido Item : 45".
    /// </summary>
    private static void GetMensagem(LjvPedidoItem pedidoItem, LjvPedidoItem pedidoItemExists, StringBuilder msg)
    {
        if (!((pedidoItem.ValorItem == pedidoItemExists.ValorItem) && (pedidoItem.PrecoBrutoItem == pedidoItemExists.PrecoBrutoItem) && (pedidoItem.QtdeEntregarItem == pedidoItemExists.QtdeEntregarItem) && (pedidoItem.QtdeLiquidaItem == pedidoItemExists.QtdeLiquidaItem)))
        {
            msg.Append($" - Pedido Item número: {pedidoItem.IdPedidoItem}");
        }

        if (pedidoItem.ValorItem != pedidoItemExists.ValorItem)
        {
            msg.Append($" - Valor Líquido Item : {pedidoItem.ValorItem}");
        }

        if (pedidoItem.PrecoBrutoItem != pedidoItemExists.PrecoBrutoItem)
        {
            msg.Append($" - Valor Bruto Item : {pedidoItem.PrecoBrutoItem}");
        }
        if (pedidoItem.QtdeEntregarItem != pedidoItemExists.QtdeEntregarItem)
        {
            msg.Append($" - Quantidade Bruta Item : {pedidoItem.QtdeEntregarItem}");
        }
        if (pedidoItem.QtdeLiquidaItem != pedidoItemExists.QtdeLiquidaItem)
        {
            msg.Append($" - Quantidade Líquida Item : {pedidoItem.QtdeLiquidaItem}");
        }

    }
    /// <summary>
    /// Payments are matched by IdPedido plus the request's Parcela and either updated or added,
    /// then saved together. They add nothing to the log text, and stored instalments absent from
    /// the request are left as they are.
    /// </summary>
    private async Task InsertUpdatePedidoPagto(AddPedidoVendaCommand request, LjvPedido entidade, CancellationToken cancellationToken)
    {
        if (request.LjvPedidoPgtos is not null)
        {
            foreach (var item in request.LjvPedidoPgtos)
            {
                var entidadeItem = _mapper.Map<LjvPedidoPgto>(item);
                entidadeItem.IdBeltaro = entidade.IdBeltaro;
                entidadeItem.IdPedido = entidade.IdPedido;
                entidadeItem.LxIdTipoPgto = item.LxTipoPgto;
                // Gives null for a blank name or a card administrator not found.
                entidadeItem.IdAdmCartao = GetAdmCartao(item.AdmCartao);
                // Gives 0 for a blank currency and null for an unknown one.
                entidadeItem.IdMoedaIndicador = GetMoedaIndicador(item.MoedaIndicador);
                // The enum's integer value is stored as text, e.g. a value of 3 becomes "3".
                entidadeItem.IdBandeiraTef = Convert.ToString((int)item.BandeiraTef);


                var existsEntidadePedidoPgto = await _queryLjvPedidoPgto.ByIdPedidoParcela(entidade.IdPedido, item.Parcela).AsQueryable().AsNoTracking().FirstOrDefaultAsync(cancellationToken);
                if (existsEntidadePedidoPgto is null)
                {
                    entidadeItem.IdPedidoPgto = _sequenceRepository.GetNextSequenceFromGuid("LX_LJV.LJV_PEDIDO_PGTO");
                    _db.LjvPedidoPgto.Add(entidadeItem);
                }
                else
                {
                    entidadeItem.IdPedidoPgto = existsEntidadePedidoPgto.IdPedidoPgto;
                    _db.Attach(entidadeItem);
                    _db.Entry(entidadeItem).State = EntityState.Modified;
                }
            }
            await _db.SaveChangesAsync(cancellationToken);
        }
    }
    /// <summary>
    /// Deliveries are numbered 1, 2, 3… in request order, and the nth one is matched with the
    /// stored delivery of IdSeqEntrega n. Reordering them in a later request therefore updates
    /// different rows.
    /// </summary>
    private async Task InsertUpdatePedidoEntrega(AddPedidoVendaCommand request, LjvPedido entidade, CancellationToken cancellationToken)
    {
        if (request.LjvPedidoEntregas is not null)
        {
            // The counter rises for every delivery, including updated ones, so positions always
            // follow request order.
            int _idSeqEntrega = 1;
            foreach (var item in request.LjvPedidoEntregas)
            {
                var entidadeItem = _mapper.Map<LjvPedidoEntrega>(item);
                entidadeItem.IdBeltaro = entidade.IdBeltaro;
                entidadeItem.IdPedido = entidade.IdPedido;
                entidadeItem.LxTipoEntrega = (int)item.TipoEntrega;
                entidadeItem.IdSeqEntrega = _idSeqEntrega;

                // Addresses are upserted and saved before the delivery so their ids can be set on
                // it. They are tied to entidade.IdCrmPfj, which the customer step fills.
                if (item.EnderecoCobranca is not null)
                {
                    var idEndereco = await InsertUpdateEnderecoCliente(item.EnderecoCobranca, entidade, cancellationToken);
                    entidadeItem.IdEnderecoCobranca = idEndereco.IdEndereco;
                }

                if (item.EnderecoEntrega is not null)
                {
                    var idEndereco = await InsertUpdateEnderecoCliente(item.EnderecoEntrega, entidade, cancellationToken);
                    entidadeItem.IdEnderecoEntrega = idEndereco.IdEndereco;
                }

                // Validation runs after the address ids and sequence number are set.
                await _validatorPedidoEntrega.ValidateAndThrowAsync(entidadeItem, cancellationToken);

                var resultPedidoEntrega = await _queryLjvPedidoEntrega.ByIdPedidoIdSeqEntrega(entidade.IdPedido, _idSeqEntrega).AsQueryable().AsNoTracking().FirstOrDefaultAsync(cancellationToken);
                if (resultPedidoEntrega is null)
                {
                    entidadeItem.IdPedidoEntrega = _sequenceRepository.GetNextSequenceFromGuid("LX_LJV.LJV_PEDIDO_ENTREGA");
                    _db.LjvPedidoEntrega.Add(entidadeItem);
                }
                else
                {
                    entidadeItem.IdPedidoEntrega = resultPedidoEntrega.IdPedidoEntrega;
                    _db.Attach(entidadeItem);
                    _db.Entry(entidadeItem).State = EntityState.Modified;
                }

                _idSeqEntrega++;
            }
            // One save covers all deliveries, and only when the request has a delivery list.
            await _db.SaveChangesAsync(cancellationToken);
        }
    }

    /// <summary>
    /// An address is matched by customer, CEP, street and number. A match has its columns
    /// overwritten, keeping its key, and otherwise a new row is added. The stored row is returned
    /// with its IdEndereco.
    /// </summary>
    private async Task<CrmPfjEndereco> InsertUpdateEnderecoCliente(AddEnderecoCommand request, LjvPedido entidade, CancellationToken cancellationToken)
    {
        var enderecoCliente = _mapper.Map<CrmPfjEndereco>(request);
        enderecoCliente.IdBeltaro = entidade.IdBeltaro;
        enderecoCliente.IdCrmPfj = Convert.ToInt64(entidade.IdCrmPfj);

        // A CEP missing from the postal table leaves IdCep null and does not stop the save.
        var resultCep = await _queryGeoCeps.ByCep(enderecoCliente.Cep).AsQueryable().AsNoTracking().FirstOrDefaultAsync(cancellationToken);
        enderecoCliente.IdCep = resultCep?.IdCep;
        enderecoCliente.LxTipoEndereco = (byte)request.TipoEndereco;
        enderecoCliente.LxTipoLogradouro = (byte)request.TipoLogradouro;

        await _validatorEndereco.ValidateAndThrowAsync(enderecoCliente, cancellationToken);
        var existsEnderecoCliente = await _queryCrmPfjEndereco.ByCrmPfjEndereco(enderecoCliente.IdCrmPfj, enderecoCliente.Cep, enderecoCliente.Logradouro, enderecoCliente.Numero).AsQueryable().AsNoTracking().FirstOrDefaultAsync(cancellationToken);

        if (existsEnderecoCliente is null)
        {
            _db.CrmPfjEndereco.Add(enderecoCliente);
        }
        else
        {
            enderecoCliente.IdEndereco = existsEnderecoCliente.IdEndereco;
            _db.CrmPfjEndereco.Attach(enderecoCliente);
            _db.Entry(enderecoCliente).State = EntityState.Modified;
            // The key is excluded from the update, so only the other columns are written.
            _db.Entry(enderecoCliente).Property(x => x.IdEndereco).IsModified = false;
        }
        await _db.SaveChangesAsync(cancellationToken);
        // Not kept tracked, so the same address sent again (billing and delivery) can be attached.
        _db.Entry(enderecoCliente).State = EntityState.Detached;

        // Reads the row back by the same four values to return the stored IdEndereco, which a new
        // row only has after saving.
        return await _queryCrmPfjEndereco.ByCep(enderecoCliente.Cep).ByLogradouro(enderecoCliente.Logradouro).ByNumero(enderecoCliente.Numero).ByIdCrmPfj(enderecoCliente.IdCrmPfj).AsQueryable().AsNoTracking().FirstOrDefaultAsync(cancellationToken);
    }

    /// <summary>
    /// A missing cancellation reason is created on the fly and saved at once. The lookup uses only
    /// the description, so a reason stored under another IdBeltaro is reused. A blank description
    /// gives null.
    /// </summary>
    private async Task<short?> GetMotivoCancelamento(int idBeltaro_, string descMotivoCancelamento_, CancellationToken cancellationToken)
    {
        short? ret = default;
        if (!string.IsNullOrWhiteSpace(descMotivoCancelamento_))
        {
            var resultMotivoCancelamento = await _queryMotivoCancelamento.ByDescMotivoCancelamento(descMotivoCancelamento_).AsQueryable().FirstOrDefaultAsync(cancellationToken);
            if (resultMotivoCancelamento is null)
            {
                resultMotivoCancelamento = new LjvMotivoCancelamento
                {
                    IdBeltaro = idBeltaro_,
                    DescMotivoCancelamento = descMotivoCancelamento_,
                    IndicaCancelamentoItem = false,
                    Inativo = false
                };
                _db.Add(resultMotivoCancelamento);
                await _db.SaveChangesAsync(cancellationToken);
            }

            ret = resultMotivoCancelamento.IdMotivoCancelamento;
        }

        return ret;
    }
    /// <summary>
    /// Works like GetMotivoCancelamento, matching on the description alone and creating missing
    /// rows. A blank description gives 0 instead of null, and the calls take no cancellation token.
    /// </summary>
    private async Task<short> GetMotivoDesconto(int idBeltaro_, string descMotivoDesconto_)
    {
        short ret = default;
        if (!string.IsNullOrWhiteSpace(descMotivoDesconto_))
        {
            var resultMotivoDesconto = await _queryMotivoDesconto.ByDescMotivoDesconto(descMotivoDesconto_).AsQueryable().FirstOrDefaultAsync();
            if (resultMotivoDesconto is null)
            {
                resultMotivoDesconto = new LjvMotivoDesconto
                {
                    IdBeltaro = idBeltaro_,
                    DescMotivoDesconto = descMotivoDesconto_,
                    Inativo = false
                };
                _db.Add(resultMotivoDesconto);
                await _db.SaveChangesAsync();
            }
            ret = resultMotivoDesconto.IdMotivoDesconto;
        }

        return ret;
    }

    /// <summary>
    /// Runs a synchronous lookup by description and gives null when the name is blank or matches no
    /// row.
    /// </summary>
    private short? GetAdmCartao(string descAdmCartao_)
    {
        short? ret = null;
        if (!string.IsNullOrWhiteSpace(descAdmCartao_))
        {
            ret = _queryAdmCartao.ByDescAdmCartao(descAdmCartao_).AsQueryable().FirstOrDefault()?.IdAdmCartao;
        }
        return ret;
    }

    /// <summary>
    /// The two "no value" cases differ: a blank name gives 0, while a name with no match gives
    /// null.
    /// </summary>
    private short? GetMoedaIndicador(string nomeMoeda_)
    {
        short? ret = 0;
        if (!string.IsNullOrWhiteSpace(nomeMoeda_))
        {
            ret = _queryMoedaIndicador.BySiglaMoedaIndicador(nomeMoeda_).AsQueryable().FirstOrDefault()?.IdMoedaIndicador;
        }
        return ret;
    }

    /// <summary>
    /// Adds one log row stamped with local time for the current IdPedido, so the order must already
    /// be saved. The builder's text is copied as it stands when this is called.
    /// </summary>
    private async Task InsertLogPedido(LjvPedido entidade, StringBuilder mensagem, CancellationToken cancellationToken)
    {
        _db.LjvPedidoLog.Add(new LjvPedidoLog
        {
            DataHora = DateTime.Now,
            Descricao = mensagem.ToString(),
            IdPedido = entidade.IdPedido
        });
        await _db.SaveChangesAsync(cancellationToken);
    }
}
