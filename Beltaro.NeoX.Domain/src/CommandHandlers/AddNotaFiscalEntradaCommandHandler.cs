using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Domain.Abstraction.Repositories;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Entity.Enum;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using System.Globalization;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    /// <summary>
    /// Manipulador de comando para adição de notas fiscais de entrada.
    /// </summary>
    public partial class AddNotaFiscalEntradaCommandHandler : ICommandHandler<AddNotaFiscalEntradaCommand, LnfNotaFiscalEntrada>
    {
        #region Propriedades

        private readonly NeoXContext _context;
        private readonly IMapper _mapper;
        private readonly IPfjQuery _pfjQuery;
        private readonly ILnfNotaFiscalEntradaQuery _notaFiscalEntradaQuery;
        private readonly IMvdDocumentoSerieFilialQuery _mvdDocumentoSerieFilialQuery;
        private readonly ILnfDiDeclaracaoImportacaosQuery _lnfDiDeclaracaoImportacaosQuery;
        private readonly ILnfDiAdicaosQuery _lnfDiAdicaosQuery;
        private readonly ILcfClassificacaoFiscalQuery _lcfClassificacaoFiscalQuery;
        private readonly ILcfCodEspecificadorStQuery _lcfCodEspecificadorStQuery;
        private readonly IMvdDocumentoTipoQuery _mvdDocumentoTipoQuery;
        private readonly ILcfModeloFiscalQuery _lcfModeloFiscalQuery;
        private readonly ILnfNotaFiscalRelacionadoQuery _lnfNotaFiscalRelacionadoQuery;
        private readonly IGeoUnidadeFederacaoQuery _geoUnidadeFederacaoQuery;
        private readonly ILcfOperacaoFinalidadeQuery _lcfOperacaoFinalidadeQuery;
        private readonly ILnfCondicaoPagamentoQuery _lnfCondicaoPagamentoQuery;
        private readonly ILnfCondicaoPagamentoParcelaQuery _lnfCondicaoPagamentoParcelaQuery;
        private readonly ILcfImpostoQuery _lcfImpostoQuery;
        private readonly ILgePedidoItemQuery _lgePedidoItemQuery;
        private readonly ITbcUnidadeMedidasQuery _tbcUnidadeMedidasQuery;
        private readonly IAtendimentoRepository _atendimentoRepository;
        private readonly IPrdItemFiscalSkuQuery _prdItemFiscalSkuQuery;
        private readonly ILjvLojaQuery _ljvLojaQuery;
        private readonly IStkRomaneiosQuery _stkRomaneiosQuery;
        private readonly ITbcIntermediadorTransacaoQuery _tbcIntermediadorTransacaoQuery;
        private readonly ILnfNotaFiscalEntradaRomaneioQuery _lnfNotaFiscalEntradaRomaneioQuery;
        private readonly ITbcFilialQuery _tbcFilialQuery;
        private readonly ITbcTransportadoraQuery _tbcTransportadoraQuery;
        private readonly ICrmPfjQuery _crmPfjQuery;
        private readonly IStkRomaneioItemQuery _stkRomaneioItemQuery;
        private readonly IStkRomaneioNfQuery _stkRomaneioNfQuery;
        private readonly ILgePedidoQuery _lgePedidoQuery;
        private readonly IStkRomaneioNfRelacionadaQuery _stkRomaneioNfRelacionadaQuery;
        private readonly ILgePedidoStatusQuery _lgePedidoStatusQuery;
        private readonly IMvdDocumentoSequencialMelraviaQuery _mvdDocumentoSequencialMelraviaQuery;
        private readonly IPrdItemFiscalRepository _prdItemFiscalRepository;
        private readonly ILjvPedidoQuery _ljvPedidoQuery;
        private readonly ILjvLojasQuery _ljvLojasQuery;
        private readonly ICommandHandler<AddTbcTransportadoraCommand, TbcTransportadora> _transpHandler;
        private readonly ICommandHandler<AddNotaFiscalCupomReferenciadoCommand, ICollection<LnfNotaFiscalCupomReferenciado>> _nfCumpomRHandler;
        private readonly ICommandHandler<AddNotaFiscalXmlCommand, ICollection<LnfNotaFiscalXml>> _nfXmlHandler;
        private readonly ICommandHandler<AddNotaFiscalPagamentoCommand, List<LnfNotaFiscalPagamento>> _nfPgtoHandler;
        #endregion

        #region Construtores

        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="AddNotaFiscalEntradaCommandHandler"/>.
        /// Este construtor recebe várias dependências necessárias para o processamento de notas fiscais de entrada.
        /// </summary>
        /// <param name="context">Contexto do banco de dados que fornece acesso aos dados da aplicação.</param>
        /// <param name="mapper">Mapeador que facilita a transformação entre objetos de domínio e objetos de transferência de dados (DTOs).</param>
        /// <param name="pfjQuery">Interface para realizar consultas relacionadas a entidades PFJ (Pessoas Físicas e Jurídicas).</param>
        /// <param name="notaFiscalEntradaQuery">Interface para consultas de notas fiscais de entrada.</param>
        /// <param name="mvdDocumentoSerieFilialQuery">Interface para consultas relacionadas a séries de documentos em filiais.</param>
        /// <param name="lnfDiDeclaracaoImportacaosQuery">Interface para consultas relacionadas a declarações de importação de notas fiscais.</param>
        /// <param name="lnfDiAdicaosQuery">Interface para consultas relacionadas a adicões de notas fiscais.</param>
        /// <param name="lcfClassificacaoFiscalQuery">Interface para consultas relacionadas a classificações fiscais.</param>
        /// <param name="lcfCodEspecificadorStQuery">Interface para consultas relacionadas a códigos especificadores de ST (Substituição Tributária).</param>
        /// <param name="mvdDocumentoTipoQuery">Interface para consultas relacionadas a tipos de documentos.</param>
        /// <param name="lcfModeloFiscalQuery">Interface para consultas relacionadas a modelos fiscais.</param>
        /// <param name="lnfNotaFiscalRelacionadoQuery">Interface para consultas de notas fiscais relacionadas.</param>
        /// <param name="geoUnidadeFederacaoQuery">Interface para consultas relacionadas a unidades da federação.</param>
        /// <param name="lcfOperacaoFinalidadeQuery">Interface para consultas relacionadas a finalidades de operações fiscais.</param>
        /// <param name="lnfCondicaoPagamentoQuery">Interface para consultas de condições de pagamento.</param>
        /// <param name="lnfCondicaoPagamentoParcelaQuery">Interface para consultas de parcelas de condições de pagamento.</param>
        /// <param name="lcfImpostoQuery">Interface para consultas de impostos fiscais.</param>
        /// <param name="lgePedidoItemQuery">Interface para consultas de itens de pedidos.</param>
        /// <param name="tbcUnidadeMedidasQuery">Interface para consultas de unidades de medida.</param>
        /// <param name="atendimentoRepository">Repositório para lidar com as operações de atendimento.</param>
        /// <param name="prdItemFiscalSkuQuery">Interface para consultas de itens fiscais por SKU.</param>
        /// <param name="ljvLojaQuery">Interface para consultas relacionadas a lojas.</param>
        /// <param name="stkRomaneiosQuery">Interface para consultas de romaneios.</param>
        /// <param name="tbcIntermediadorTransacaoQuery">Interface para consultas de transações intermediadas.</param>
        /// <param name="lnfNotaFiscalEntradaRomaneioQuery">Interface para consultas de romaneios de notas fiscais de entrada.</param>
        /// <param name="tbcFilialQuery">Interface para consultas de filiais.</param>
        /// <param name="tbcTransportadoraQuery">Interface para consultas de transportadoras.</param>
        /// <param name="crmPfjQuery">Interface para consultas relacionadas a CRM para entidades PFJ.</param>
        /// <param name="stkRomaneioItemQuery">Interface para consultas de itens de romaneios.</param>
        /// <param name="stkRomaneioNfQuery">Interface para consultas de notas fiscais de romaneios.</param>
        /// <param name="lgePedidoQuery">Interface para consultas relacionadas a pedidos logísticos.</param>
        /// <param name="stkRomaneioNfRelacionadaQuery">Interface para consultas de notas fiscais de romaneios relacionadas.</param>
        /// <param name="lgePedidoStatusQuery">Interface para consultas de status de pedidos.</param>
        /// <param name="mvdDocumentoSequencialMelraviaQuery">Interface para consultas de sequenciais de documentos no Melravia.</param>
        /// <param name="prdItemFiscalRepository">Repositório para lidar com operações de itens fiscais de produtos.</param>
        /// <param name="ljvPedidoQuery">Interface para consultas relacionadas a pedidos de vendas.</param>
        /// <param name="ljvLojasQuery">Interface para consultas de lojas por código.</param>
        /// <param name="transpHandler">Manipulador de comandos para criar transportadoras.</param>
        /// <param name="nfCumpomRHandler">Manipulador de comandos para criar notas fiscais de cupom referenciado.</param>
        /// <param name="nfXmlHandler">Manipulador de comandos para criar notas fiscais XML.</param>
        /// <param name="nfPgtoHandler">Manipulador de comandos para criar pagamentos de notas fiscais.</param>
        public AddNotaFiscalEntradaCommandHandler(
            NeoXContext context
            , IMapper mapper
            , IPfjQuery pfjQuery
            , ILnfNotaFiscalEntradaQuery notaFiscalEntradaQuery
            , IMvdDocumentoSerieFilialQuery mvdDocumentoSerieFilialQuery
            , ILnfDiDeclaracaoImportacaosQuery lnfDiDeclaracaoImportacaosQuery
            , ILnfDiAdicaosQuery lnfDiAdicaosQuery
            , ILcfClassificacaoFiscalQuery lcfClassificacaoFiscalQuery
            , ILcfCodEspecificadorStQuery lcfCodEspecificadorStQuery
            , IMvdDocumentoTipoQuery mvdDocumentoTipoQuery
            , ILcfModeloFiscalQuery lcfModeloFiscalQuery
            , ILnfNotaFiscalRelacionadoQuery lnfNotaFiscalRelacionadoQuery
            , IGeoUnidadeFederacaoQuery geoUnidadeFederacaoQuery
            , ILcfOperacaoFinalidadeQuery lcfOperacaoFinalidadeQuery
            , ILnfCondicaoPagamentoQuery lnfCondicaoPagamentoQuery
            , ILnfCondicaoPagamentoParcelaQuery lnfCondicaoPagamentoParcelaQuery
            , ILcfImpostoQuery lcfImpostoQuery
            , ILgePedidoItemQuery lgePedidoItemQuery
            , ITbcUnidadeMedidasQuery tbcUnidadeMedidasQuery
            , IAtendimentoRepository atendimentoRepository
            , IPrdItemFiscalSkuQuery prdItemFiscalSkuQuery
            , ILjvLojaQuery ljvLojaQuery
            , IStkRomaneiosQuery stkRomaneiosQuery
            , ITbcIntermediadorTransacaoQuery tbcIntermediadorTransacaoQuery
            , ILnfNotaFiscalEntradaRomaneioQuery lnfNotaFiscalEntradaRomaneioQuery
            , ITbcFilialQuery tbcFilialQuery
            , ITbcTransportadoraQuery tbcTransportadoraQuery
            , ICrmPfjQuery crmPfjQuery
            , IStkRomaneioItemQuery stkRomaneioItemQuery
            , IStkRomaneioNfQuery stkRomaneioNfQuery
            , ILgePedidoQuery lgePedidoQuery
            , IStkRomaneioNfRelacionadaQuery stkRomaneioNfRelacionadaQuery
            , ILgePedidoStatusQuery lgePedidoStatusQuery
            , IMvdDocumentoSequencialMelraviaQuery mvdDocumentoSequencialMelraviaQuery
            , IPrdItemFiscalRepository prdItemFiscalRepository
            , ILjvPedidoQuery ljvPedidoQuery
            , ILjvLojasQuery ljvLojasQuery
            , ICommandHandler<AddTbcTransportadoraCommand, TbcTransportadora> transpHandler
            , ICommandHandler<AddNotaFiscalCupomReferenciadoCommand, ICollection<LnfNotaFiscalCupomReferenciado>> nfCumpomRHandler
            , ICommandHandler<AddNotaFiscalXmlCommand, ICollection<LnfNotaFiscalXml>> nfXmlHandler
            , ICommandHandler<AddNotaFiscalPagamentoCommand, List<LnfNotaFiscalPagamento>> nfPgtoHandler
            )
        {
            _context = context;
            _mapper = mapper;
            _pfjQuery = pfjQuery;
            _notaFiscalEntradaQuery = notaFiscalEntradaQuery;
            _mvdDocumentoSerieFilialQuery = mvdDocumentoSerieFilialQuery;
            _lnfDiDeclaracaoImportacaosQuery = lnfDiDeclaracaoImportacaosQuery;
            _lnfDiAdicaosQuery = lnfDiAdicaosQuery;
            _lcfClassificacaoFiscalQuery = lcfClassificacaoFiscalQuery;
            _lcfCodEspecificadorStQuery = lcfCodEspecificadorStQuery;
            _mvdDocumentoTipoQuery = mvdDocumentoTipoQuery;
            _lcfModeloFiscalQuery = lcfModeloFiscalQuery;
            _lnfNotaFiscalRelacionadoQuery = lnfNotaFiscalRelacionadoQuery;
            _geoUnidadeFederacaoQuery = geoUnidadeFederacaoQuery;
            _lcfOperacaoFinalidadeQuery = lcfOperacaoFinalidadeQuery;
            _lnfCondicaoPagamentoQuery = lnfCondicaoPagamentoQuery;
            _lnfCondicaoPagamentoParcelaQuery = lnfCondicaoPagamentoParcelaQuery;
            _lcfImpostoQuery = lcfImpostoQuery;
            _lgePedidoItemQuery = lgePedidoItemQuery;
            _tbcUnidadeMedidasQuery = tbcUnidadeMedidasQuery;
            _atendimentoRepository = atendimentoRepository;
            _prdItemFiscalSkuQuery = prdItemFiscalSkuQuery;
            _ljvLojaQuery = ljvLojaQuery;
            _stkRomaneiosQuery = stkRomaneiosQuery;
            _tbcIntermediadorTransacaoQuery = tbcIntermediadorTransacaoQuery;
            _lnfNotaFiscalEntradaRomaneioQuery = lnfNotaFiscalEntradaRomaneioQuery;
            _tbcFilialQuery = tbcFilialQuery;
            _tbcTransportadoraQuery = tbcTransportadoraQuery;
            _crmPfjQuery = crmPfjQuery;
            _stkRomaneioItemQuery = stkRomaneioItemQuery;
            _stkRomaneioNfQuery = stkRomaneioNfQuery;
            _lgePedidoQuery = lgePedidoQuery;
            _stkRomaneioNfRelacionadaQuery = stkRomaneioNfRelacionadaQuery;
            _lgePedidoStatusQuery = lgePedidoStatusQuery;
            _mvdDocumentoSequencialMelraviaQuery = mvdDocumentoSequencialMelraviaQuery;
            _prdItemFiscalRepository = prdItemFiscalRepository;
            _ljvPedidoQuery = ljvPedidoQuery;
            _ljvLojasQuery = ljvLojasQuery;
            _transpHandler = transpHandler;
            _nfCumpomRHandler = nfCumpomRHandler;
            _nfXmlHandler = nfXmlHandler;
            _nfPgtoHandler = nfPgtoHandler;
        }

        #endregion

        #region Métodos Públicos

        /// <inheritdoc/>
        public async Task<LnfNotaFiscalEntrada> Handle(AddNotaFiscalEntradaCommand request, CancellationToken cancellationToken = default)
        {
            // decimal.Parse in RatearPesoNF uses the current culture, so the thread is set to
            // en-US to read XML weights such as "12.345" with a dot as the decimal separator.
            // Under pt-BR the dot is a group separator and "1.500" would be read as 1500.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            // The whole XML model is built from the command here. Everything below reads from this
            // TEnviNFe, not from the request.
            var nota = _mapper.Map<TEnviNFe>(request);

            // notaPropria is always true on this path, so RelacionaPedidoFornecedor is never
            // reached from Handle.
            return await this.NotaFiscalEntrada(nota, request.IdMelravia, request.IdBeltaro, request.CodLoja, true, request.NumeroPedido);
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// DataEmissao must be set on the note, because .Value throws InvalidOperationException
        /// when it is null. The referenced coupon records are created by the injected handler with
        /// the relation type fixed to Cupom.
        /// </summary>
        private async Task<ICollection<LnfNotaFiscalCupomReferenciado>> CriaNotaFiscalCupomReferenciado(LnfNotaFiscalEntrada notaEntrada, TEnviNFe nota)
        {
            var request = new AddNotaFiscalCupomReferenciadoCommand
            {
                NotaFiscal = nota,
                DataEmissaoCupom = notaEntrada.DataEmissao.Value,
                IdNotaEntrada = notaEntrada.IdNotaFiscalEntrada,
                LxTipoNfRelacao = Abstraction.Enumerators.TipoNfRelacao.NfCupomFiscal
            };

            return await _nfCumpomRHandler.Handle(request);
        }

        /// <summary>
        /// Processa uma nota fiscal de entrada e a salva no contexto do banco de dados.
        /// </summary>
        /// <param name="nota">Dados da nota fiscal a ser processada.</param>
        /// <param name="idMelravia">ID do MELRAVIA.</param>
        /// <param name="idBeltaro">ID da Beltaro.</param>
        /// <param name="codLoja">Código da loja.</param>
        /// <param name="notaPropria">Indica se a nota é própria.</param>
        /// <returns>A nota fiscal de entrada processada.</returns>
        private async Task<LnfNotaFiscalEntrada> NotaFiscalEntrada(TEnviNFe nota, int idMelravia, int idBeltaro, string codLoja, bool notaPropria, string? numeroPedido = null)
        {
            // The header is built first because every later step hangs its collections off this
            // instance. The origin is fixed to MelraviaXML.
            var notaEntrada = await CriaNotaFiscalEntrada(nota, idBeltaro, notaPropria, true, (short)Entity.Enum.EnumLnfTipoNotaFiscal.MelraviaXML, null, true);

            LjvPedido pedido = default;
            if (!string.IsNullOrEmpty(numeroPedido))
            {
                // The sales order is looked up only when a order number is given and the operation
                // purpose id is 1500990. In every other case pedido stays null, and null is passed
                // as the order id to the customer service procedure.
                if (notaEntrada.IdOperacaoFinalidade == 1500990)
                {
                    // In this branch, a missing CodLoja, an unknown store or an unknown order each
                    // throws AppException. These checks run before any SaveChanges in this method.
                    if (string.IsNullOrWhiteSpace(codLoja))
                        throw new Beltaro.Engine.AspNetCore.Middleware.Error.AppException("CodLoja não informado!");

                    var loja = _ljvLojasQuery.ByCodLoja(codLoja).AsQueryable().FirstOrDefault();
                    if (loja is null)
                        throw new Beltaro.Engine.AspNetCore.Middleware.Error.AppException("Loja inválida. CodLoja: " + codLoja);

                    // The order is read without tracking because only IdPedido is used later. The
                    // SaveChanges calls below therefore never write it.
                    pedido = _ljvPedidoQuery.ByIdMelraviaIdBeltaroNumeroPedidoIdLoja(idMelravia, idBeltaro, numeroPedido, loja.IdLoja).AsQueryable().AsNoTracking().FirstOrDefault();
                    if (pedido is null)
                        throw new Beltaro.Engine.AspNetCore.Middleware.Error.AppException("Pedido de Venda não encontrado. NumeroPedido: " + numeroPedido);
                }
            }

            // Items must exist before RatearPesoNF and RelacionaPedidoFornecedor, which both walk
            // this collection.
            notaEntrada.LnfNotaFiscalItemEntradas = CriaNotaFiscalItemLista(notaEntrada, nota, notaPropria);

            notaEntrada.LnfNotaFiscalEntradaFaturas = CriaNotaFiscalFatura(notaEntrada, nota);

            notaEntrada.LnfNotaFiscalPagamentos = await CriaNotaFiscalPagamento(notaEntrada, nota);

            notaEntrada.LnfNotaFiscalXmls = await CriaNotaFiscalXmlLista(notaEntrada, nota);

            // This must follow item creation. With no items the weights are parsed but nothing is
            // assigned.
            notaEntrada = RatearPesoNF(notaEntrada, nota);

            if (!notaPropria)
            {
                RelacionaPedidoFornecedor(notaEntrada);
            }

            // Related notes are resolved when there is no referenced coupon. That means either an
            // empty coupon collection, or a null one on an own note. A non-empty coupon collection
            // skips this step.
            if ((notaPropria && notaEntrada.LnfNotaFiscalCupomReferenciados == null) || (notaEntrada.LnfNotaFiscalCupomReferenciados != null && notaEntrada.LnfNotaFiscalCupomReferenciados.Count == 0))
            {
                notaEntrada = ResolveNotaFiscalEntradaRelacionada(notaEntrada, nota);
            }

            // The note and its children are saved before GeraRomaneio runs. The second save below
            // runs only if GeraRomaneio left pending changes in the tracker.
            _context.SaveChanges();
            GeraRomaneio(notaEntrada, notaPropria, false);

            if (_context.ChangeTracker.HasChanges())
            {
                _context.SaveChanges();
            }

            // NfNumero and DataEmissao must be set, because .Value throws on null. This call comes
            // after both saves.
            _atendimentoRepository.ExecProcGeraAtendimentoNota(notaEntrada.IdBeltaro, notaEntrada.IdFilialPfj, notaEntrada.NfNumero.Value, notaEntrada.NfSerie, notaEntrada.DataEmissao.Value, pedido?.IdPedido);

            return notaEntrada;
        }

        /// <summary>
        /// Copies the supplier order item ids from each invoice item onto that item's packing list
        /// links. Items without ExIdLgePedidoItem are skipped, and so are items whose link
        /// collection is null or empty. ExIdBeltaroPedidoItem is copied as it is, even when null.
        /// </summary>
        private static void RelacionaPedidoFornecedor(LnfNotaFiscalEntrada nota)
        {
            var itensPedido = nota.LnfNotaFiscalItemEntradas.Where(w => w.ExIdLgePedidoItem.HasValue);

            foreach (var itemPedido in itensPedido)
            {
                if (itemPedido.LnfNotaFiscalItemEntradaRomaneios != null && itemPedido.LnfNotaFiscalItemEntradaRomaneios.Count > 0)
                {
                    foreach (var itemRomaneio in itemPedido.LnfNotaFiscalItemEntradaRomaneios)
                    {
                        itemRomaneio.ExIdLgePedidoItem = itemPedido.ExIdLgePedidoItem;
                        itemRomaneio.ExIdBeltaroPedidoItem = itemPedido.ExIdBeltaroPedidoItem;
                    }
                }
            }
        }

        /// <summary>
        /// Rateia o peso bruto e o peso líquido dos volumes da nota fiscal entre os itens de entrada.
        /// </summary>
        private static LnfNotaFiscalEntrada RatearPesoNF(LnfNotaFiscalEntrada notaEntrada, TEnviNFe nota)
        {
            // When vol is null or empty both totals stay 0 and the items keep whatever weights
            // they already had.
            var volumes = nota.NFe.infNFe.transp.vol;

            decimal pesoBruto = 0;
            decimal pesoLiquido = 0;
            if (volumes != null && volumes.Length > 0)
            {
                foreach (var volume in volumes)
                {
                    // Volumes with an empty weight are skipped rather than counted as 0. A
                    // malformed weight makes decimal.Parse throw FormatException.
                    if (!string.IsNullOrEmpty(volume.pesoB))
                    {
                        pesoBruto += decimal.Parse(volume.pesoB);
                    }

                    if (!string.IsNullOrEmpty(volume.pesoL))
                    {
                        pesoLiquido += decimal.Parse(volume.pesoL);
                    }
                }
            }

            // Runs only with at least one item and a positive total. A note where both totals are
            // 0 leaves item weights untouched. If only one total is positive, the other is written
            // as 0 on every item.
            if (notaEntrada.LnfNotaFiscalItemEntradas != null && notaEntrada.LnfNotaFiscalItemEntradas.Count > 0 && (pesoBruto > 0 || pesoLiquido > 0))
            {
                foreach (var item in notaEntrada.LnfNotaFiscalItemEntradas)
                {
                    // For example, a gross weight of 10 over 3 items gives 3.333 each. The sum is
                    // 9.999, and the missing 0.001 is added to the last item, which becomes 3.334.
                    item.PesoBruto = Math.Round(pesoBruto / notaEntrada.LnfNotaFiscalItemEntradas.Count, 3);
                    item.PesoLiquido = Math.Round(pesoLiquido / notaEntrada.LnfNotaFiscalItemEntradas.Count, 3);
                }

                // The difference can be negative. A net weight of 2 over 3 items gives 0.667 each,
                // summing to 2.001, so the last item gets -0.001 and becomes 0.666.
                if (notaEntrada.LnfNotaFiscalItemEntradas.Sum(s => s.PesoLiquido) != pesoLiquido)
                {
                    var valorAdicionarItem = pesoLiquido - notaEntrada.LnfNotaFiscalItemEntradas.Sum(s => s.PesoLiquido);
                    if (valorAdicionarItem != 0)
                    {
                        // Last() follows the enumeration order of the collection. The item that
                        // absorbs the difference is whichever one CriaNotaFiscalItemLista placed
                        // last.
                        notaEntrada.LnfNotaFiscalItemEntradas.Last().PesoLiquido += valorAdicionarItem;
                    }
                }

                // This is the same correction as for the net weight, applied to the gross weight
                // on its own. The two corrections can differ in sign.
                if (notaEntrada.LnfNotaFiscalItemEntradas.Sum(s => s.PesoBruto) != pesoBruto)
                {
                    var valorAdicionarItem = pesoBruto - notaEntrada.LnfNotaFiscalItemEntradas.Sum(s => s.PesoBruto);
                    if (valorAdicionarItem != 0)
                    {
                        notaEntrada.LnfNotaFiscalItemEntradas.Last().PesoBruto += valorAdicionarItem;
                    }
                }
            }

            return notaEntrada;
        }

        #endregion
    }
}
