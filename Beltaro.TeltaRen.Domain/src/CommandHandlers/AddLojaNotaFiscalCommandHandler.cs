/*
 * Builds a store fiscal note (LojaNotaFiscal) from an AddLojaNotaFiscalCommand, fills it from
 * database lookups and merges it into the EF Core context. When the note carries a cancellation
 * date, it also zeroes the linked store outputs and inputs. Handle maps the header and resolves
 * the operation nature, carrier and issuing branch. It then calls FillCodigoTerceiro to set the
 * third party's code and FillItens to build the items, and FillItens calls FillImpostos for each
 * item's taxes. Each lookup that must succeed throws AppException, so the first failure stops the
 * handler before Merge. The third-party lookup rules appear in both FillCodigoTerceiro and
 * FillItens and must stay in step.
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
using Beltaro.Engine.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Domain.CommandHandlers
{
    /// <summary>
    /// Handles AddLojaNotaFiscalCommand and returns the built note, reading every lookup through
    /// AsQueryable and EF Core query operators.
    /// </summary>
    public class AddLojaNotaFiscalCommandHandler : ICommandHandler<AddLojaNotaFiscalCommand, LojaNotaFiscal>
    {
        /// <summary>
        /// Receives the built note through Merge, and its LojaSaidas and LojaEntradas sets are
        /// loaded and updated when the note is cancelled.
        /// </summary>
        private readonly TeltaRenContext context;
        /// <summary>
        /// Header validator, run in Handle only after every item has been built and validated.
        /// </summary>
        private readonly IValidator<LojaNotaFiscal> validator;
        /// <summary>
        /// Item validator, run inside FillItens on each item as soon as it is complete, so a bad
        /// item throws before the header is checked.
        /// </summary>
        private readonly IValidator<LojaNotaFiscalItem> validatorItem;
        private readonly IClientesVarejoQuery clienteVarejoQuery;
        private readonly IFilialQuery filialQuery;
        private readonly IFornecedorQuery fornecedorQuery;
        private readonly INatOpDeParaQuery natOpDeParaQuery;
        private readonly ITransportadoraQuery transportadoraQuery;
        private readonly IMapper mapper;
        private readonly ILojaNotaFiscalImpostoQuery lojaNotaFiscalImpostoQuery;
        private readonly ICtbLxImpostoTipoQuery ctbLxImpostoTipoQuery;
        /// <summary>
        /// Used only for InvoiceTaxException, which has to return a TaxExceptionId for every item.
        /// </summary>
        private readonly INotaFiscalRepository notaFiscalRepository;
        private readonly IProdutosBarraQuery produtosBarraQuery;
        private readonly ICtbLxTipoOperacaoQuery ctbLxTipoOperacaoQuery;
        private readonly ICadastroCliForQuery cadastroCliForQuery;
        /// <summary>
        /// Gives the store operation-nature rows that FillItens filters on the in-state flag.
        /// </summary>
        private readonly ILojasNaturezaOperacaoQuery lojasNaturezaOperacaoQuery;
        private readonly ISerieNfQuery serieNfQuery;

        public AddLojaNotaFiscalCommandHandler(TeltaRenContext context,
            IValidator<LojaNotaFiscal> validator,
            IValidator<LojaNotaFiscalItem> validatorItem,
            IClientesVarejoQuery clienteVarejoQuery,
            IProdutoQuery produtoQuery,
            INatOpDeParaQuery natOpDeParaQuery,
            ITransportadoraQuery transportadoraQuery,
            IMapper mapper,
            ILojaNotaFiscalQuery lojaNotaFiscalQuery,
            ILojaNotaFiscalImpostoQuery lojaNotaFiscalImpostoQuery,
            ICtbLxImpostoTipoQuery ctbLxImpostoTipoQuery,
            ILojasVarejoQuery lojasVarejoQuery,
            INotaFiscalRepository notaFiscalRepository,
            IProdutosBarraQuery produtosBarraQuery,
            ILojaNotaFiscalItemQuery lojaNotaFiscalItemQuery,
            ICtbLxTipoOperacaoQuery ctbLxTipoOperacaoQuery,
            ICadastroCliForQuery cadastroCliForQuery,
            ILojasNaturezaOperacaoQuery lojasNaturezaOperacaoQuery,
            IFilialQuery filialQuery,
            IFornecedorQuery fornecedorQuery,
            ISerieNfQuery serieNfQuery)
        {
            this.context = context;
            this.validator = validator;
            this.validatorItem = validatorItem;
            this.clienteVarejoQuery = clienteVarejoQuery;
            this.filialQuery = filialQuery;
            this.transportadoraQuery = transportadoraQuery;
            this.natOpDeParaQuery = natOpDeParaQuery;
            this.mapper = mapper;
            this.lojaNotaFiscalImpostoQuery = lojaNotaFiscalImpostoQuery;
            this.ctbLxImpostoTipoQuery = ctbLxImpostoTipoQuery;
            this.produtosBarraQuery = produtosBarraQuery;
            this.notaFiscalRepository = notaFiscalRepository;
            this.natOpDeParaQuery = natOpDeParaQuery;
            this.ctbLxTipoOperacaoQuery = ctbLxTipoOperacaoQuery;
            this.cadastroCliForQuery = cadastroCliForQuery;
            this.lojasNaturezaOperacaoQuery = lojasNaturezaOperacaoQuery;
            this.fornecedorQuery = fornecedorQuery;
            this.serieNfQuery = serieNfQuery;
        }

        /// <summary>
        /// Runs in a fixed order: header mapping and lookups, branch, third party, items,
        /// negative-value check, header validation, Merge, then the cancellation updates. Any
        /// failed lookup or rule throws AppException before the note reaches the context. Returns
        /// the same LojaNotaFiscal instance that was merged.
        /// </summary>
        public async Task<LojaNotaFiscal> Handle(AddLojaNotaFiscalCommand request, CancellationToken cancellationToken)
        {

            // AutoMapper gives the base header, and the fields set below override whatever the
            // mapping put there.
            var lojaNotaFiscal = mapper.Map<LojaNotaFiscal>(request);

            // Takes the first de-para row for the operation purpose, and its
            // NaturezaOperacaoCodigo becomes the header's code. FillItens later reads all rows for
            // the same purpose.
            var natOpDe = await natOpDeParaQuery.ByOperacaoFinalidade(request.IdOperacaoFinalidade).AsQueryable().FirstOrDefaultAsync(cancellationToken);

            if (natOpDe == null)
                throw new AppException($"Não foi encontrada natureza de operação com a finalidade {request.IdOperacaoFinalidade}");

            // A carrier that is not found by CNPJ is allowed, and each Transp field below then
            // becomes an empty string instead of null.
            var transportadora = await transportadoraQuery.ByCnpj(request.TranspCnpj).AsQueryable().FirstOrDefaultAsync(cancellationToken);

            if (natOpDe != null)
                lojaNotaFiscal.NaturezaOperacaoCodigo = natOpDe?.NaturezaOperacaoCodigo;
            lojaNotaFiscal.TranspRazaoSocial = transportadora?.RazaoSocial ?? "";
            lojaNotaFiscal.TranspUf = transportadora?.Uf ?? "";
            lojaNotaFiscal.TranspCidade = transportadora?.Cidade ?? "";
            lojaNotaFiscal.TranspCgc = transportadora?.Cgc ?? "";
            lojaNotaFiscal.TranspInscricao = transportadora?.Inscricao ?? "";
            lojaNotaFiscal.TranspEndereco = transportadora?.Endereco ?? "";
            // LogStatusNfe is 99 for a note whose mapped StatusNfe is Importada and 0 for every
            // other status.
            lojaNotaFiscal.LogStatusNfe = (short)(lojaNotaFiscal.StatusNfe == (short)StatusNfeEnum.Importada ? 99 : 0);


            // The branch code is trimmed before the lookup. The projection keeps the UF of the
            // branch's CliFor record, its description, its company and the store code from
            // LojasVarejo, and the last two become the header's Empresa and CodigoFilial.
            var filial = await filialQuery.ByCliFor(request.CodigoFilial.Trim())
                .AsQueryable().Include(i => i.CadastroCliFor).Include(i => i.LojasVarejo)
                .Select(s => new
                {
                    Uf = s.CadastroCliFor.Uf,
                    DescricaoFilial = s.DescricaoFilial,
                    Empresa = s.Empresa,
                    CodigoFilial = s.LojasVarejo.CodigoFilial
                }).FirstOrDefaultAsync(cancellationToken);

            if (filial == null)
                throw new AppException($"Filial {request.CodigoFilial.Trim()} não econtrada");

            lojaNotaFiscal.Empresa = filial.Empresa;
            lojaNotaFiscal.CodigoFilial = filial.CodigoFilial;

            // Runs before FillItens, so an unknown store or supplier, or a client sent with a
            // document, fails with its own message before any item is processed.
            await FillCodigoTerceiro(request, lojaNotaFiscal);

            // The branch UF decides between in-state and out-of-state. The description is passed
            // to the tax-exception lookup, and the store code becomes each item's CodigoFilial.
            var itensPreenchidos = await FillItens(request, filial.Uf, filial.DescricaoFilial, filial.CodigoFilial);

            lojaNotaFiscal.LojaNotaFiscalItems = itensPreenchidos.itens;

            /////////PREENCHIMENTO SEFAZ/////////// 
            lojaNotaFiscal.DataParaTransferencia = DateTime.Now;

            // ValorItem comes from FillItens as the absolute discount plus Encargo plus price
            // times quantity, so it can only go negative through a negative price, quantity or
            // Encargo. The message names the first such item.
            if (lojaNotaFiscal.LojaNotaFiscalItems.Any(x => x.ValorItem < 0))
            {
                var item = lojaNotaFiscal.LojaNotaFiscalItems.Where(x => x.ValorItem < 0).FirstOrDefault();
                throw new AppException($"Valor de item {item?.ItemNfe} da nota fiscal {item?.NfNumero} negativo ");
            }

            validator.ValidateAndThrow(lojaNotaFiscal);

            // Reached only once all lookups and both validations have passed.
            context.Merge(lojaNotaFiscal);

            // A cancellation date marks the note as cancelled. Linked store outputs and inputs are
            // matched on the note's series, number and store code, and their quantities are
            // zeroed.
            if (lojaNotaFiscal.DataCancelamento != null)
            {
                // Outputs match on SerieNf, NumeroNfTransferencia and Filial and are loaded with
                // their products, so each product line can be zeroed as well.
                var lojaSaidaListCancel = context.LojaSaidas.Include(i => i.LojaSaidasProduto)
                    .Where(x => lojaNotaFiscal.SerieNf == x.SerieNf &&
                                lojaNotaFiscal.NfNumero == x.NumeroNfTransferencia &&
                                lojaNotaFiscal.CodigoFilial == x.Filial).ToList();
                // Each output gets QtdeTotal 0 and SaidaCancelada true, and each of its product
                // lines gets QtdeSaida and En1 set to 0.
                lojaSaidaListCancel.ForEach(x =>
                {
                    x.QtdeTotal = 0;
                    x.SaidaCancelada = true;

                    foreach (var p in x.LojaSaidasProduto)
                    {
                        p.QtdeSaida = 0;
                        p.En1 = 0;
                    }
                });
                // UpdateRange marks the changed outputs for update on the context, and Handle does
                // not save the context itself.
                context.LojaSaidas.UpdateRange(lojaSaidaListCancel);

                // Incoming receipts are loaded with their products and tracked, so zeroing them
                // here changes the loaded entities.
                var lojaEntradaListCancel = await context.LojaEntradas.Include(i => i.LojaEntradasProdutos).Where(x =>
                           lojaNotaFiscal.SerieNf == x.SerieNfEntrada &&
                           lojaNotaFiscal.NfNumero == x.NumeroNfTransferencia &&
                           lojaNotaFiscal.CodigoFilial == x.FilialOrigem).ToListAsync(cancellationToken);
                // Inputs are matched on SerieNfEntrada and FilialOrigem instead of the output
                // column names. Each gets EntradaCancelada true and zeroed QtdeTotal, and each of
                // its product lines gets zeroed QtdeEntrada and En1.
                lojaEntradaListCancel.ForEach(x =>
                {
                    x.QtdeTotal = 0;
                    x.EntradaCancelada = true;
                    foreach (var p in x.LojaEntradasProdutos)
                    {
                        p.QtdeEntrada = 0;
                        p.En1 = 0;
                    }
                });
                context.LojaEntradas.UpdateRange(lojaEntradaListCancel);
            }
            return lojaNotaFiscal;
        }

        /// <summary>
        /// Builds one LojaNotaFiscalItem per request item and returns them with a running total of
        /// the IdImposto 2 tax values. It first checks that every barcode exists. It then works out
        /// whether the operation stays inside the branch's state, picks the store operation nature
        /// and accounting operation type, and chooses the entry or exit nature, all shared by every
        /// item.
        /// </summary>
        private async Task<(ICollection<LojaNotaFiscalItem> itens, decimal vlTotalIpi)> FillItens(AddLojaNotaFiscalCommand request, string ufFilial,
            string filial, string codigoLoja)
        {
            List<LojaNotaFiscalItem> Items = new List<LojaNotaFiscalItem>();

            // Barcodes are trimmed on both sides, both for the lookup and for the missing-barcode
            // check.
            var itens = request.LojaNotaFiscalItens.ToList().Select(s => s.CodigoBarra.Trim()).ToList();

            var produtosBarra = await produtosBarraQuery.ByCodigoBarrasList(itens).AsQueryable().Include(x => x.Produtos).ToListAsync();

            // Except is a set difference, so each unknown barcode is listed once even if it
            // repeats. For example, request [A, B, B] with only A found gives [B].
            var codigoBarraInvalido = itens.Except(produtosBarra.Select(s => s.CodigoBarra.Trim())).ToArray();

            if (codigoBarraInvalido.Length > 0)
            {
                throw new AppException($"O(s) seguinte(s) codigo(s) de barra: [{String.Join("; ", codigoBarraInvalido)}] é(são) invalido(s)");
            }

            decimal vlTotalIpi = 0;
            // Starts true, so a TipoTerceiro outside the three cases below counts as in state.
            var dentroEstado = true;
            var numeroNf = request.NfNumero;
            var serieNf = request.SerieNf;
            CadastroCliFor? cliente = null;
            ClientesVarejo? clienteVarejo = null;

            switch (request.TipoTerceiro)
            {
                case TipoTerceiro.Cliente:
                    // Uses the same two-step lookup as FillCodigoTerceiro: ByCpfCpnj first, then
                    // ByCpfCpnjWhere when that finds nothing and a document was given.
                    clienteVarejo = await clienteVarejoQuery.ByCpfCpnj(request.CnpjCpfTerceiro).AsQueryable().FirstOrDefaultAsync();
                    if (clienteVarejo == null && request.CnpjCpfTerceiro != null)
                        clienteVarejo = await clienteVarejoQuery.ByCpfCpnjWhere(request.CnpjCpfTerceiro).AsQueryable().FirstOrDefaultAsync();
                    // A client with no record or no UF falls back to the branch's own UF, so the
                    // comparison is then true.
                    dentroEstado = ufFilial == (clienteVarejo?.Uf ?? ufFilial);
                    break;
                case TipoTerceiro.Loja:
                    // Looks up the store by CNPJ/CPF when no CodigoTerceiro is given and by its
                    // CliFor code otherwise, as FillCodigoTerceiro does.
                    var filialTerceiro = string.IsNullOrEmpty(request.CodigoTerceiro) ?
                        await filialQuery.ByCgcCpf(request.CnpjCpfTerceiro)
                            .AsQueryable()
                            .Include(i => i.LojasVarejo).FirstOrDefaultAsync() :
                        await filialQuery.ByCliFor(request.CodigoTerceiro)
                            .AsQueryable()
                            .Include(i => i.LojasVarejo).FirstOrDefaultAsync();
                    // The UF comes from the store's CliFor record. With no record, cliente is null
                    // and the comparison with a non-null branch UF is false.
                    cliente = await cadastroCliForQuery.ByCodClifor(filialTerceiro?.Clifor).AsQueryable().FirstOrDefaultAsync();
                    dentroEstado = ufFilial == cliente?.Uf;
                    break;
                case TipoTerceiro.Fornecedor:
                    // A CodigoTerceiro of up to 6 characters is looked up as a CliFor code. A
                    // longer, null or empty code falls back to the CNPJ/CPF.
                    var fornecedor = !string.IsNullOrEmpty(request?.CodigoTerceiro) && request.CodigoTerceiro.Length <= 6 ?
                        await fornecedorQuery.ByCliFor(request.CodigoTerceiro).AsQueryable().FirstOrDefaultAsync() :
                        await fornecedorQuery.ByCgcCpf(request?.CnpjCpfTerceiro).AsQueryable().FirstOrDefaultAsync();

                    // Same as the store case. cliente also supplies the third-party code that is
                    // sent to InvoiceTaxException for every item.
                    cliente = await cadastroCliForQuery.ByCodClifor(fornecedor?.Clifor).AsQueryable().FirstOrDefaultAsync();
                    dentroEstado = ufFilial == cliente?.Uf;
                    break;
            }

            // Reads every de-para row for the purpose, using -1 when the request is null.
            var natOps = natOpDeParaQuery.ByOperacaoFinalidade(request?.IdOperacaoFinalidade ?? -1).AsQueryable().ToList();

            if (natOps.Count == 0)
                throw new AppException($"Não foi encontrada Natureza de operação com a finalidade {request?.IdOperacaoFinalidade}");

            var natOpsCodigos = natOps.Select(x => x.NaturezaOperacaoCodigo).ToList();

            // Store natures for all those codes are filtered on the in-state flag. A Presencial
            // purchase always looks for OPERACAO_DENTRO_ESTADO true, any other purchase looks for
            // the computed dentroEstado, and the first match wins.
            var lojasNOps = lojasNaturezaOperacaoQuery.ByNaturezaOperacaoCodigoList(natOpsCodigos).AsQueryable();
            var naturezaOperacaoLojaChaves = lojasNOps.Where(x => x.OperacaoDentroEstado.Equals(request.IndicaPresencaComprador.Equals(IndicaPresencaComprador.Presencial) ? true : dentroEstado)).FirstOrDefault();

            if (naturezaOperacaoLojaChaves == null)
                throw new AppException($"Não foi encontrada Natureza de operação com a finalidade {request?.IdOperacaoFinalidade}, configurada com OPERACAO_DENTRO_ESTADO = {dentroEstado}");

            // The chosen nature's CtbTipoOperacao is cast to int for the accounting operation type
            // lookup.
            var tiposOperacao = ctbLxTipoOperacaoQuery.ByCtbLxTipoOperacao((int)naturezaOperacaoLojaChaves.CtbTipoOperacao).AsQueryable().FirstOrDefault();

            if (tiposOperacao == null)
                throw new AppException($"Não foi encontrado o tipo de Operação {naturezaOperacaoLojaChaves.CtbTipoOperacao}");

            // The entry nature with sigla E is preferred. An empty or null NaturezaEntrada
            // switches to NaturezaSaida with sigla S, and if both are empty the method throws.
            var sigla = "E";
            var naturezaOperacao = naturezaOperacaoLojaChaves.NaturezaEntrada;

            if (naturezaOperacaoLojaChaves.NaturezaEntrada == null || naturezaOperacaoLojaChaves.NaturezaEntrada.Equals(""))
            {
                if (naturezaOperacaoLojaChaves.NaturezaSaida == null || naturezaOperacaoLojaChaves.NaturezaSaida.Equals(""))
                {
                    throw new AppException($"Não foi encontrada Natureza de Operação Entrada/Saída para o Código Natureza Operação: {naturezaOperacaoLojaChaves.NaturezaOperacaoCodigo} . Necessário revisar os cadastros da Natureza de Operação nas telas 300130 e 300048 do Visual TeltaRen");
                }

                sigla = "S";
                naturezaOperacao = naturezaOperacaoLojaChaves.NaturezaSaida;
            }

            var serieNF = serieNfQuery.BySerieNfWithEspecieSerie(request?.SerieNf).AsQueryable().FirstOrDefault();

            // Each request item becomes one entity in request order, and the loop stops at the
            // first item that breaks a rule.
            foreach (var item in request?.LojaNotaFiscalItens ?? new List<AddLojaNotaFiscalItemCommand>())
            {
                var nfItem = mapper.Map<LojaNotaFiscalItem>(item);
                // Matching trims the stored barcode but only trailing spaces of the request
                // barcode.
                var produtoBarra = produtosBarra.FirstOrDefault(x => x.CodigoBarra.Trim() == item.CodigoBarra.TrimEnd());

                // Any status other than DigitadaLiberada requires TributIcms on every item.
                if (request?.StatusNfe != Entity.StatusNfeEnum.DigitadaLiberada && string.IsNullOrWhiteSpace(item.TributIcms))
                    throw new AppException("O documento fiscal Autorizado/Cancelado/Denegado obriga informar o ICMS Tributavel");

                if (request?.StatusNfe == Entity.StatusNfeEnum.DigitadaLiberada && string.IsNullOrWhiteSpace(item.TributIcms))
                {
                    // This writes back into the request item, so TributIcms below picks up "00" instead of
                    // the product's own value.
                    item.TributIcms = "00";
                }

                // ItemNfe is left-padded with zeros to four characters, so 7 becomes 0007. Longer
                // numbers are kept whole.
                var itemImpressao = item.ItemNfe.ToString().PadLeft(4, '0');
                // The key fields come from the branch store code and the request's number and
                // series, and they are set before FillImpostos, which copies them to each tax row.
                nfItem.CodigoFilial = codigoLoja;
                nfItem.NfNumero = numeroNf;
                nfItem.SerieNf = serieNf;
                nfItem.ItemImpressao = itemImpressao;
                nfItem.SubItemTamanho = produtoBarra?.Tamanho ?? 0;
                nfItem.Unidade = produtoBarra?.Produtos.Unidade;
                // A TributIcms from the request, including the 00 default above, wins over the
                // product's value.
                nfItem.TributIcms = item.TributIcms ?? produtoBarra?.Produtos.TributIcms;
                nfItem.TributOrigem = produtoBarra?.Produtos.TributOrigem;
                nfItem.ClassifFiscal = produtoBarra?.Produtos.ClassifFiscal;

                // A missing product, or one with no IndicadorCfop, stops the item here, so
                // produtoBarra is non-null for the rest of the loop.
                if (produtoBarra == null || produtoBarra.Produtos.IndicadorCfop == null)
                {
                    throw new AppException(" O valor do Indicador CFOP não pode ser nulo e/ou vazio !");
                }

                nfItem.IndicadorCfop = produtoBarra.Produtos.IndicadorCfop ?? (byte)IndicadorCfopEnum.Uso_Indefinido;
                // The tax exception is looked up with the operation type and the third-party code.
                // That code is the store or supplier CliFor, otherwise the retail client code,
                // otherwise the store code. The call also passes the CFOP indicator, the E/S
                // sigla, the branch description, the emission date without its time, the origin,
                // the item's CFOP, the product and the chosen nature.
                var txException = await notaFiscalRepository.InvoiceTaxException(tiposOperacao.CtbTipoOperacao, cliente?.CodClifor ?? clienteVarejo?.CodigoCliente ?? codigoLoja, nfItem.IndicadorCfop, sigla, filial, request.Emissao.Date, nfItem.TributOrigem, item.CodigoFiscalOperacao, produtoBarra.Produto, filial, "P", naturezaOperacao, codigoLoja);

                if (txException.TaxExceptionId == null)
                {
                    throw new AppException($"Não foi encontrada exceção de imposto para essa movimentação para a Filial {filial.TrimEnd()}, Loja {filial.TrimEnd()}, Produto {produtoBarra.Produto.Trim()}, Tipo Operação {tiposOperacao.CtbTipoOperacao}, Tributo Origem {nfItem?.TributOrigem?.Trim()}, Código Fiscal de Operação {item?.CodigoFiscalOperacao?.Trim()}, Indicador CFOP {nfItem?.IndicadorCfop}.");
                }

                // The exception's id and its CstIbsCbs and Cclasstrib codes are copied onto the
                // item.
                nfItem.IdExcecaoImposto = txException.TaxExceptionId;
                nfItem.CstIbsCbs = txException.CstIbsCbs;
                nfItem.Cclasstrib = txException.Cclasstrib;
                nfItem.Referencia = produtoBarra.Produtos.Produto1;
                // Joins the trimmed colour and grade and keeps at most 10 characters. For example,
                // colour 00123 and grade GGG give 00123GGG, while colour 0012345 and grade XGGG
                // give 0012345XGGG, cut to 0012345XGG.
                string referenciaItem = produtoBarra.CorProduto.Trim() + produtoBarra.Grade.Trim();
                nfItem.ReferenciaItem = referenciaItem.Substring(0, Math.Min(referenciaItem.Length, 10));

                nfItem.ContaContabil = produtoBarra.Produtos.ContaContabil;
                nfItem.IdCestNcm = produtoBarra.Produtos.IdCestNcm;
                // A description sent in the request wins, and otherwise the product description is
                // used.
                nfItem.DescricaoItem = item.DescricaoItem ?? produtoBarra.Produtos.DescProduto;

                nfItem.DataParaTransferencia = DateTime.Now;

                // The discount is taken as a positive amount, and the header Encargo is added to
                // every item; a missing discount or Encargo counts as 0. For example, discount -5,
                // Encargo 2, price 10 and qty 3 give 5 + 2 + 30 = 37.
                nfItem.ValorItem = ((item.DescontoItem < 0 ? item.DescontoItem * -1 : item.DescontoItem ?? 0) + (request.Encargo ?? 0) + (item.PrecoUnitario * item.QtdeItem));
                nfItem.PrecoUnitario = item.PrecoUnitario;

                // DescontoItem is stored as the item's charges plus its signed request discount,
                // either counting as 0 when missing.
                nfItem.DescontoItem = (item.ValorEncargos ?? 0) + (item.DescontoItem ?? 0);
                // FillImpostos reads the key fields set above from nfItem, so this call has to
                // stay after them.
                nfItem.LojaNotaFiscalImpostos = await FillImpostos(item.LojaNotaFiscalImpostos, nfItem);

                // Adds the item's IdImposto 2 tax values to the running total, and a null sum
                // counts as 0.
                vlTotalIpi += nfItem.LojaNotaFiscalImpostos.Where(w => w.IdImposto == 2).Sum(s => s.ValorImposto) ?? 0;

                validatorItem.ValidateAndThrow(nfItem);

                Items.Add(nfItem);
            }

            return (Items, vlTotalIpi);
        }

        /// <summary>
        /// Builds the tax rows of one item. Tax types are loaded once for all of the item's names,
        /// and each request tax is then matched by technical name, with an unmatched name throwing.
        /// Each row takes its key from the item and its Incidencia and Agrega flags from the tax
        /// type.
        /// </summary>
        private async Task<ICollection<LojaNotaFiscalImposto>> FillImpostos(ICollection<AddLojaNotaFiscalImpostoCommand> nfImImp, LojaNotaFiscalItem nfItem)
        {
            List<LojaNotaFiscalImposto> Items = new List<LojaNotaFiscalImposto>();
            var codigoFilial = nfItem.CodigoFilial;
            var nfNumero = nfItem.NfNumero;
            var serieNF = nfItem.SerieNf;
            // Names are passed as given, so a null tax entry adds a null name to the list.
            var names = nfImImp.Select(x => x?.NomeImpostoSefaz).ToList();

            var impostos = await ctbLxImpostoTipoQuery.ByNomeTecnicoList(names).AsQueryable()
                .ToListAsync();

            foreach (var imp in nfImImp)
            {
                var entidade = mapper.Map<LojaNotaFiscalImposto>(imp);
                // Only the stored NomeTecnico is trimmed, so the request name has to match it
                // exactly, spaces included.
                var imposto = impostos.Where(x => x.NomeTecnico.Trim() == imp?.NomeImpostoSefaz).Distinct().FirstOrDefault();
                if (imposto == null) throw new AppException($"O imposto {imp?.NomeImpostoSefaz} não existe com o mesmo nome tecnico na lista de Impostos.");

                await lojaNotaFiscalImpostoQuery.ByPkNfItemImposto(codigoFilial, nfNumero, serieNF, imposto.IdImposto, nfItem.ItemImpressao, nfItem.SubItemTamanho)
                    .AsQueryable().AsNoTracking().FirstOrDefaultAsync();

                // The key copies the item's store, number, series, print item and size, which
                // FillItens sets before calling.
                entidade.CodigoFilial = codigoFilial;
                entidade.NfNumero = nfNumero;
                entidade.SerieNf = serieNF;
                entidade.IdImposto = imposto.IdImposto;
                entidade.ItemImpressao = nfItem.ItemImpressao;
                entidade.SubItemTamanho = nfItem.SubItemTamanho;
                entidade.DataParaTransferencia = DateTime.Now;
                entidade.Incidencia = imposto.Incidencia;
                entidade.AgregaAposEncargo = imposto.AgregaAposEncargo;
                entidade.AgregaAposDesconto = imposto.AgregaAposDesconto;

                Items.Add(entidade);
            }

            return Items;
        }


        /// <summary>
        /// Resolves the third party and writes its code to the header: CodigoCliente for a retail
        /// client, and CodClifor for a store or supplier. The rules mirror the lookups FillItens
        /// uses to work out the state.
        /// </summary>
        private async Task FillCodigoTerceiro(AddLojaNotaFiscalCommand request, LojaNotaFiscal lojaNotaFiscal)
        {
            switch (request.TipoTerceiro)
            {
                case TipoTerceiro.Cliente:
                    var clientesVarejo = await clienteVarejoQuery.ByCpfCpnj(request.CnpjCpfTerceiro).AsQueryable().FirstOrDefaultAsync();

                    // When the first lookup fails, a second lookup runs only if a document was
                    // sent, and only that second miss throws. With no document, the client code is
                    // left null.
                    if (clientesVarejo == null && request.CnpjCpfTerceiro != null)
                    {
                        clientesVarejo = await clienteVarejoQuery.ByCpfCpnjWhere(request.CnpjCpfTerceiro).AsQueryable().FirstOrDefaultAsync();

                        if (clientesVarejo == null)
                        {
                            throw new AppException($"Cliente não cadastrado {request.CnpjCpfTerceiro}, por favor, verificar cadastro no TeltaRen.");
                        }
                    }
                    lojaNotaFiscal.CodigoCliente = clientesVarejo?.CodigoCliente;
                    break;
                case TipoTerceiro.Loja:
                    // An empty CodigoTerceiro means a lookup by CNPJ/CPF, and otherwise the lookup
                    // is by CliFor code. Either miss throws, and the stored code is the branch's
                    // CodFilial, trimmed.
                    if (string.IsNullOrEmpty(request.CodigoTerceiro))
                    {
                        var filial = await filialQuery.ByCgcCpf(request.CnpjCpfTerceiro).AsQueryable().Include(i => i.LojasVarejo)
                            .FirstOrDefaultAsync() ?? throw new AppException($"Filial não cadastrada {request.CnpjCpfTerceiro}, por favor, verificar cadastro no TeltaRen.");
                        lojaNotaFiscal.CodClifor = filial.CodFilial.Trim();
                    }
                    else
                    {
                        var filial = await filialQuery.ByCliFor(request.CodigoTerceiro).AsQueryable().Include(i => i.LojasVarejo)
                           .FirstOrDefaultAsync() ?? throw new AppException($"Filial não cadastrada {request.CodigoTerceiro}, por favor, verificar cadastro no TeltaRen.");
                        lojaNotaFiscal.CodClifor = filial.CodFilial.Trim();
                    }
                    break;
                case TipoTerceiro.Fornecedor:
                    // A supplier code of up to 6 characters is looked up as CliFor. A longer code,
                    // or none at all, falls back to CnpjCpfTerceiro, and that value then appears
                    // in the error message.
                    if (!string.IsNullOrEmpty(request.CodigoTerceiro))
                    {
                        if (request.CodigoTerceiro.Length <= 6)
                        {
                            var fornecedores = await fornecedorQuery.ByCliFor(request.CodigoTerceiro).AsQueryable()
                                .FirstOrDefaultAsync()
                            ?? throw new AppException($"Fornecedor não cadastrado {request.CodigoTerceiro}, por favor, verificar cadastro no TeltaRen.");
                            lojaNotaFiscal.CodClifor = fornecedores.CodFornecedor;
                        }
                        else
                        { 
                            var fornecedores = await fornecedorQuery.ByCgcCpf(request.CnpjCpfTerceiro).AsQueryable()
                            .FirstOrDefaultAsync()
                            ?? throw new AppException($"Fornecedor não cadastrado {request.CnpjCpfTerceiro}, por favor, verificar cadastro no TeltaRen.");
                            lojaNotaFiscal.CodClifor = fornecedores.CodFornecedor;
                        }
                    }
                    else
                    {
                        var fornecedores = await fornecedorQuery.ByCgcCpf(request.CnpjCpfTerceiro).AsQueryable()
                            .FirstOrDefaultAsync()
                        ?? throw new AppException($"Fornecedor não cadastrado {request.CnpjCpfTerceiro}, por favor, verificar cadastro no TeltaRen.");
                        lojaNotaFiscal.CodClifor = fornecedores.CodFornecedor;
                    }
                    break;
            }
        }
    }
}
