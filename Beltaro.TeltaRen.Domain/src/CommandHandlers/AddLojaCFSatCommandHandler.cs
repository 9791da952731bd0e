/*
 * Builds a LojaCfSat record, with its items and their tax lines, from an AddLojaCFSatCommand and
 * hands it to the context's Merge. Handle runs one request per trimmed branch code at a time in
 * this process and resolves the branch. It then either reuses the identifiers of an existing
 * record with the same number, terminal and equipment or creates new ones, fills and validates the
 * header, and calls FillItens. FillItens resolves products by barcode, the operation nature and a
 * tax exception per item, and calls FillImpostos to map each item's taxes from the technical
 * tax-name table.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.TeltaRen.Domain.CommandHandlers
{
    public class AddLojaCFSatCommandHandler : ICommandHandler<AddLojaCFSatCommand, LojaCfSat>
    {
        private TeltaRenContext _context;
        private IMapper _mapper;
        private IValidator<LojaCfSat> _validator;
        private INatOpDeParaQuery _natOpDeParaQuery;
        private ILojaCfSatQuery _lojaCfSatQuery;
        private IProdutosBarraQuery _produtosBarraQuery;
        private IFilialQuery _filialQuery;
        private ILojasNaturezaOperacaoQuery _lojasNaturezaOperacaoQuery;
        private ICtbLxTipoOperacaoQuery _ctbLxTipoOperacaoQuery;
        private INotaFiscalRepository _notaFiscalRepository;
        private ICtbLxImpostoTipoQuery _ctbLxImpostoTipoQuery;
        private ICtbEspecieSerieQuery _ctbEspecieSerieQuery;
        private IValidator<LojaCfSatItem> _validatorItens;
        private ILojaCfSatRepository _lojaCfSatRepository;
        /// <summary>
        /// One SemaphoreSlim(1,1) per trimmed request branch code, static so that all handler
        /// instances for that code share the same gate.
        /// </summary>
        private static readonly ConcurrentDictionary<string, SemaphoreSlim> filialLocks =
            new ConcurrentDictionary<string, SemaphoreSlim>();
        public AddLojaCFSatCommandHandler(
            TeltaRenContext context,
            IMapper mapper,
            IValidator<LojaCfSat> validator,
            INatOpDeParaQuery natOpDeParaQuery,
            ILojaCfSatQuery lojaCfSatQuery,
            IProdutosBarraQuery produtosBarraQuery,
            IFilialQuery filialQuery,
            ILojasNaturezaOperacaoQuery lojasNaturezaOperacaoQuery,
            ICtbLxTipoOperacaoQuery ctbLxTipoOperacaoQuery,
            INotaFiscalRepository notaFiscalRepository,
            ICtbLxImpostoTipoQuery ctbLxImpostoTipoQuery,
            ICtbEspecieSerieQuery ctbEspecieSerieQuery,
            IValidator<LojaCfSatItem> validatorItens,
            ILojaCfSatRepository lojaCfSatRepository
            )
        {
            _context = context;
            _mapper = mapper;
            _validator = validator;
            _natOpDeParaQuery = natOpDeParaQuery;
            _lojaCfSatQuery = lojaCfSatQuery;
            _produtosBarraQuery = produtosBarraQuery;
            _filialQuery = filialQuery;
            _lojasNaturezaOperacaoQuery = lojasNaturezaOperacaoQuery;
            _ctbLxTipoOperacaoQuery = ctbLxTipoOperacaoQuery;
            _notaFiscalRepository = notaFiscalRepository;
            _ctbLxImpostoTipoQuery = ctbLxImpostoTipoQuery;
            _ctbEspecieSerieQuery = ctbEspecieSerieQuery;
            _validatorItens = validatorItens;
            _lojaCfSatRepository = lojaCfSatRepository;
        }

        public async Task<LojaCfSat> Handle(AddLojaCFSatCommand request, CancellationToken cancellationToken = default)
        {
            string filialKey = request.CodigoFilial.Trim();
            // GetOrAdd may build a spare semaphore when the key already exists, but only the
            // stored instance is returned, so every caller with the same key waits on one object.
            SemaphoreSlim filialSemaphore = filialLocks.GetOrAdd(filialKey, new SemaphoreSlim(1, 1));
            // The wait sits before the try so that a cancelled wait, which never acquired the
            // semaphore, does not reach the Release in finally.
            await filialSemaphore.WaitAsync(cancellationToken);
            try
            {
                LojaCfSat LjCFSat = _mapper.Map<LojaCfSat>(request);
                // LojasVarejo is included because its CodigoFilial, not the request code, keys the
                // lookups and the record below.
                Filial filial = await _filialQuery.ById(request.CodigoFilial.Trim()).AsQueryable().Include(i => i.LojasVarejo).FirstOrDefaultAsync(cancellationToken);
                if (filial == null)
                {
                    throw new AppException($"Filial {request.CodigoFilial.Trim()} não econtrada");
                }

                // This lookup decides whether the record is new or a resend of one already stored
                // for this store, number, terminal and equipment.
                LojaCfSat cfSatExistente = await _lojaCfSatQuery.ByCupomCfSat(filial.LojasVarejo.CodigoFilial.Trim(), request.CfNumero, request.Terminal, request.IdEquipamento).AsQueryable().FirstOrDefaultAsync(cancellationToken);
                LjCFSat.CodigoFilial = filial.LojasVarejo.CodigoFilial.Trim();

                if (cfSatExistente == null)
                {
                    LjCFSat.GuidVendaSat = Guid.NewGuid();
                    LjCFSat.ProtocoloAutorizacaoCfe = Guid.NewGuid();
                    // A new Id is taken from the repository while the branch gate is held, so
                    // requests with the same branch code in this process don't interleave between
                    // this call and the merge.
                    LjCFSat.IdLojaCfSat = _lojaCfSatRepository.ProximoIdLojaCfSat(filial.LojasVarejo.CodigoFilial.Trim());

                }
                else
                {
                    // Reusing the stored GUIDs and Id makes a resent record carry the same keys
                    // instead of creating a second one.
                    LjCFSat.GuidVendaSat = cfSatExistente.GuidVendaSat;
                    LjCFSat.IdLojaCfSat = cfSatExistente.IdLojaCfSat;
                    LjCFSat.ProtocoloAutorizacaoCfe = cfSatExistente.ProtocoloAutorizacaoCfe;
                }
                if (request.CfNumeroCancelamento != null)
                {
                    // A cancellation protocol is generated only when the request carries a
                    // cancellation number and the mapped record has none yet.
                    if (LjCFSat.ProtocoloCancelamentoCfe == null)
                        LjCFSat.ProtocoloCancelamentoCfe = Guid.NewGuid();
                }
                var natOpDePara = await _natOpDeParaQuery.ByOperacaoFinalidade(request.IdOperacaoFinalidade).AsQueryable().FirstOrDefaultAsync();

                // With no match, NaturezaOperacaoCodigo keeps whatever the mapper set; only the
                // first match is used.
                if (natOpDePara != null)
                {
                    LjCFSat.NaturezaOperacaoCodigo = natOpDePara.NaturezaOperacaoCodigo;
                }

                // Mapped items are dropped so that FillItens can rebuild them with looked-up
                // product and tax data.
                LjCFSat.LojaCfSatItems = null;
                LjCFSat.DataParaTransferencia = DateTime.Now;
                // Takes the first especie/serie for model "59" and, of its series, the first with
                // a non-empty CodSerieSintegra; the ?? gives "" when no series has one.
                LjCFSat.SerieNf = _ctbEspecieSerieQuery.GetByNumeroModeloFiscal("59").AsQueryable()
                    .Include(i => i.SerieNf).FirstOrDefault().SerieNf.Where(w => !string.IsNullOrEmpty(w.CodSerieSintegra))
                    .FirstOrDefault()?.Serie ?? "";
                // LogStatusCfe is 99 when StatusCfe equals Cancelado, otherwise 0.
                LjCFSat.LogStatusCfe = (short?)(LjCFSat.StatusCfe.Equals((short)StatusNfeEnum.Cancelado) ? 99 : 0);

                // The header is validated before FillItens, so the validator sees LojaCfSatItems
                // as null.
                _validator.ValidateAndThrow(LjCFSat);
                await FillItens(request, LjCFSat, filial);
                _context.Merge(LjCFSat);
                return LjCFSat;
            }
            finally
            {
                filialSemaphore.Release();
            }
        }

        /// <summary>
        /// Builds the item list from the request items; a failure on any item throws and leaves the
        /// header without items.
        /// </summary>
        private async Task FillItens(AddLojaCFSatCommand request, LojaCfSat ljCFSat, Filial filial)
        {
            List<LojaCfSatItem> Items = new List<LojaCfSatItem>();
            List<string> codigoBarrasList = request.LojaCfSatItems.Select(s => s.CodigoBarra.Trim()).ToList();
            // All request barcodes are loaded in one query, with Produtos included because each
            // item copies product fields.
            List<ProdutosBarra> produtosBarras = await _produtosBarraQuery.ByCodigoBarrasList(codigoBarrasList).AsQueryable().Include(x => x.Produtos).ToListAsync();

            string codigoFilial = filial.LojasVarejo.CodigoFilial.Trim();
            // Fixed to true, so only in-state operation-nature rows are considered.
            bool dentroEstado = true;

            var naturezasOperacao = _natOpDeParaQuery.ByOperacaoFinalidade(request.IdOperacaoFinalidade).AsQueryable().ToList();
            List<string> naturezasOperacaoList = naturezasOperacao.Select(x => x.NaturezaOperacaoCodigo).ToList();
            // From every natureza code mapped to the operation, the first in-state
            // LojasNaturezaOperacao row drives the tax-exception lookup.
            var lojaNaturezaOperacao = _lojasNaturezaOperacaoQuery.ByNaturezaOperacaoCodigoList(naturezasOperacaoList).AsQueryable().Where(x => x.OperacaoDentroEstado.Equals(dentroEstado)).FirstOrDefault();
            CtbLxTipoOperacao ctbLxTipoOperacao = _ctbLxTipoOperacaoQuery.ByCtbLxTipoOperacao((int)lojaNaturezaOperacao.CtbTipoOperacao).AsQueryable().FirstOrDefault();
            string entradaSaida = ("E");
            string natureza = lojaNaturezaOperacao.NaturezaEntrada;

            // Entry is the default; when NaturezaEntrada is null or "", the direction becomes "S"
            // and NaturezaSaida is used, e.g. entrada "" and saida "5102" gives ("S", "5102").
            if (lojaNaturezaOperacao.NaturezaEntrada == null || lojaNaturezaOperacao.NaturezaEntrada.Equals(""))
            {
                entradaSaida = "S";
                natureza = lojaNaturezaOperacao.NaturezaSaida;
            }
            // Of this projection only CodigoFilial is used below, as the store code for the tax
            // exception.
            var dadosFilial = await _filialQuery.ByCliFor(request.CodigoFilial.Trim())
                .AsQueryable()
                .Include(i => i.CadastroCliFor)
                .Include(i => i.LojasVarejo)
                .Select(s => new { s.CadastroCliFor.Uf, s.DescricaoFilial, s.Empresa, s.LojasVarejo.CodigoFilial })
                .FirstOrDefaultAsync();
            if (dadosFilial == null)
            {
                throw new Exception($"Filial {request.CodigoFilial.Trim()} não econtrada");
            }

            string codigoLoja = dadosFilial.CodigoFilial;
            decimal valorTotalImpAgregar = 0;

            foreach (var item in request.LojaCfSatItems)
            {
                LojaCfSatItem newItem = _mapper.Map<LojaCfSatItem>(item);
                // Matches the stored barcode trimmed against the request barcode with only
                // trailing spaces removed.
                ProdutosBarra produtosBarra = produtosBarras.FirstOrDefault(x => x.CodigoBarra.Trim() == item.CodigoBarra.TrimEnd());

                newItem.DataParaTransferencia = DateTime.Now;
                newItem.CodigoFilial = codigoFilial;
                newItem.IdLojaCfSat = ljCFSat.IdLojaCfSat;
                newItem.ItemImpressao = item.itemcfe;
                newItem.SubItemTamanho = (short)produtosBarra.Tamanho;
                newItem.Unidade = produtosBarra.Produtos.Unidade;
                // A TributIcms sent in the request wins over the product's.
                newItem.TributIcms = item.TributIcms ?? produtosBarra.Produtos.TributIcms;
                newItem.TributOrigem = produtosBarra.Produtos.TributOrigem;
                newItem.ClassifFiscal = produtosBarra.Produtos.ClassifFiscal;

                if (produtosBarra.Produtos.IndicadorCfop == null)
                {
                    throw new Exception(" O valor do Indicador CFOP não pode ser nulo e/ou vazio !");
                }

                newItem.IndicadorCfop = produtosBarra.Produtos.IndicadorCfop ?? (byte)IndicadorCfopEnum.Uso_Indefinido;
                // E.g. a unit price of 12.50 and a quantity of 3 give a ValorItem of 37.50.
                newItem.ValorItem = item.PrecoUnitario * item.QtdeItem;

                // CodigoCliente falls back to the branch's CodFilial when the request has none.
                var taxException =  
                    await _notaFiscalRepository.InvoiceTaxException(ctbLxTipoOperacao.CtbTipoOperacao, request.CodigoCliente?? filial.CodFilial, newItem.IndicadorCfop, entradaSaida, filial.DescricaoFilial, request.DataAutorizacaoCfe.Date, newItem.TributOrigem, item.CodigoFiscalOperacao, produtosBarra.Produto, filial.DescricaoFilial, "P", natureza, codigoLoja);

                // An item with no tax exception id stops the whole request, with a message listing
                // the values that were searched.
                if (taxException.TaxExceptionId == null)
                    throw new Exception($"Não foi encontrada exceção de imposto para essa movimentação para a Filial {filial}" +
                        $", para a Loja  {filial}, com o Produto {produtosBarra.Produto.Trim()}, com Tipo Operação {ctbLxTipoOperacao.CtbTipoOperacao}" +
                        $", com Tributo Origem {newItem.TributOrigem.Trim()}, com Código Fiscal de Operacao {item.CodigoFiscalOperacao.Trim()}" +
                        $", com Indicador CFOP {newItem.IndicadorCfop} !");

                newItem.IdExcecaoImposto = taxException.TaxExceptionId;
                newItem.Referencia = produtosBarra.Produtos.Produto1;
                string refitem = string.Concat(produtosBarra.CorProduto.Trim(), produtosBarra.Grade.Trim());
                // Colour plus grade, cut to 10 characters, e.g. "PRETO01" + "XXGG" gives
                // "PRETO01XXG".
                newItem.ReferenciaItem = refitem.Substring(0, Math.Min(refitem.Length, 10));
                newItem.ContaContabil = produtosBarra.Produtos.ContaContabil;
                newItem.IdCestNcm = produtosBarra.Produtos.IdCestNcm;
                newItem.DescricaoItem = item.DescricaoItem?? produtosBarra.Produtos.DescProduto;
                // A zero mapped charge is prorated from the header, e.g. an Encargo of 20 with a
                // PorcentagemItemRateio of 25 gives 5; a nonzero value is kept.
                newItem.ValorEncargos = newItem.ValorEncargos == 0 ? (ljCFSat.Encargo * (newItem.PorcentagemItemRateio / 100)) : newItem.ValorEncargos;

                _validatorItens.ValidateAndThrow(newItem);

                // Taxes are filled after the item's values, print position and size are set,
                // because FillImpostos copies and computes from them.
                await FillImpostos(item.LojaCfSatImpostos, newItem);

                Items.Add(newItem);
            }

            ljCFSat.LojaCfSatItems = Items;
            // valorTotalImpAgregar is written here as it stands after the item loop.
            ljCFSat.ValorImpostoAgregar = valorTotalImpAgregar;
            ljCFSat.DataParaTransferencia = DateTime.Now;
        }

        /// <summary>
        /// Maps each tax command to a LojaCfSatImposto tied to the given item by branch, Id, print
        /// position and size.
        /// </summary>
        private async Task FillImpostos(ICollection<LojaCfSatImpostoCommand> nfImImp, LojaCfSatItem nfItem)
        {
            List<LojaCfSatImposto> Items = new List<LojaCfSatImposto>();

            string codigoFilial = nfItem.CodigoFilial;

            List<string> nameImpostos = nfImImp.Select(x => x.NomeImpostoSefaz).ToList();
            // Tax types for all names are loaded in one query and matched in memory per tax.
            var ctbLxImpostoTiposDeParas = await _ctbLxImpostoTipoQuery.ByNomeTecnicoList(nameImpostos).AsQueryable().ToListAsync();

            foreach (var imp in nfImImp)
            {
                LojaCfSatImposto ncImp = _mapper.Map<LojaCfSatImposto>(imp);

                var ctbLxImpostoTipo = ctbLxImpostoTiposDeParas.Where(x => x.NomeTecnico.Trim() == imp.NomeImpostoSefaz.Trim()).Distinct().FirstOrDefault();
                // A tax name with no row in the tax-type table throws and stops the request.
                if (ctbLxImpostoTipo == null)
                {
                    throw new Exception($"O imposto de nome {imp.NomeImpostoSefaz} não foi encontrado na tabela CTB_LX_IMPOSTO_TIPO do Visual TeltaRen.");
                }

                ncImp.CodigoFilial = codigoFilial;
                ncImp.IdLojaCfSat = nfItem.IdLojaCfSat;
                ncImp.IdImposto = ctbLxImpostoTipo.IdImposto;
                ncImp.ItemImpressao = nfItem.ItemImpressao;
                ncImp.SubItemTamanho = nfItem.SubItemTamanho;
                ncImp.DataParaTransferencia = DateTime.Now;
                ncImp.Incidencia = ctbLxImpostoTipo.Incidencia;
                ncImp.AgregaAposEncargo = ctbLxImpostoTipo.AgregaAposEncargo;
                ncImp.AgregaAposDesconto = ctbLxImpostoTipo.AgregaAposDesconto;

                // E.g. an item value of 37.50, a discount of 2.50 and charges of 5 give a
                // ValorContabil of 40.
                ncImp.ValorContabil = nfItem.ValorItem - nfItem.ValorDescontos + nfItem.ValorEncargos;
                // The remainder after base, exempt and non-taxed amounts from the request, e.g. 40
                // - 30 - 5 - 0 gives 5.
                ncImp.ValorImpostoOutros = ncImp.ValorContabil - ncImp.BaseImpostoLf - ncImp.ValorImpostoIsento - ncImp.ValorImpostoNaoTributavel;
                Items.Add(ncImp);
            }

            nfItem.LojaCfSatImpostos = Items;
        }

    }
}
