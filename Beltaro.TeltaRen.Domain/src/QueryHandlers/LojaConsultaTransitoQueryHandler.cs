/*
 * Answers a paged query for a branch's store receipts. It validates the request, builds a filtered
 * and ordered receipt query in GetLojaEntradas, then projects each receipt with its product lines
 * into result objects in one database query. A second query loads the barcodes of every distinct
 * product found, and the handler attaches to each line, in memory, the barcodes that match its
 * product and colour. Validation must come first, since a failing request throws before any
 * database work. Barcodes can only be attached once the receipts are materialised, because the
 * product codes come from them.
 */
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Domain.Helpers;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

/// <summary>
/// Lists the store receipts (romaneios) of a branch with their product lines and the barcodes of
/// each line's product and colour.
/// </summary>
public class LojaConsultaTransitoQueryHandler : IQueryHandler<LojaConsultaTransitoQuery, List<LojaConsultaTransitoQueryResult>>
{
    /// <summary>
    /// Source of store receipts. GetLojaEntradas starts every filter chain from its AsQueryable,
    /// and nothing runs until Handle awaits the projection.
    /// </summary>
    private readonly ILojaEntradaQuery lojaEntradaQuery;
    /// <summary>
    /// Source of barcode rows. It is read once per call, and only when the page has product lines.
    /// </summary>
    private readonly IProdutosBarraQuery produtosBarraQuery;
    private readonly IValidator<LojaConsultaTransitoQuery> validator;

    /// <summary>
    /// Stores the three dependencies as given, with no null checks of its own.
    /// </summary>
    public LojaConsultaTransitoQueryHandler(ILojaEntradaQuery lojaEntradaQuery, IProdutosBarraQuery produtosBarraQuery, IValidator<LojaConsultaTransitoQuery> validator)
    {
        this.lojaEntradaQuery = lojaEntradaQuery;
        this.produtosBarraQuery = produtosBarraQuery;
        this.validator = validator;
    }

    /// <summary>
    /// The same cancellationToken reaches the validation and both database reads, so cancelling
    /// stops whichever step is running.
    /// </summary>
    public async Task<List<LojaConsultaTransitoQueryResult>> Handle(LojaConsultaTransitoQuery request, CancellationToken cancellationToken = default)
    {
        await validator.ValidateAndThrowAsync(request, cancellationToken);

        // ToListAsync translates the whole projection to SQL and runs it. FilialOrigemlCNPJ is
        // null when a receipt has no origin branch, and DescProdutoSKU is null when a line's
        // product row is missing. The nested Select with ToList loads every product line of each
        // returned receipt.
        var entradas = await GetLojaEntradas(request)
            .Select(i => new LojaConsultaTransitoQueryResult
            {
                RomaneioProduto = i.RomaneioProduto,
                Filial = i.Filial,
                FilialCNPJ = i.FilialNavigation.CgcCpf,
                CodigoTabPreco = i.CodigoTabPreco,
                TipoEntradaSaida = i.TipoEntradaSaida,
                FilialOrigem = i.FilialOrigem,
                FilialOrigemlCNPJ = i.FilialOrigemNavigation != null ? i.FilialOrigemNavigation.CgcCpf : null,
                NumeroNfTransferencia = i.NumeroNfTransferencia,
                RomaneioNfSaida = i.RomaneioNfSaida,
                Fornecedor = i.Fornecedor,
                Responsavel = i.Responsavel,
                Emissao = i.Emissao,
                DataSaida = i.DataSaida,
                DescTipoEntradaSaida = i.DescTipoEntradaSaida,
                EntradaConferida = i.EntradaConferida,
                EntradaSemProdutos = i.EntradaSemProdutos,
                QtdeTotal = i.QtdeTotal,
                ValorTotal = i.ValorTotal,
                FatorPreco = i.FatorPreco,
                DataParaTransferencia = i.DataParaTransferencia,
                StatusTransito = i.StatusTransito,
                QtdeNaoConferida = i.QtdeNaoConferida,
                ValorNaoConferido = i.ValorNaoConferido,
                EntradaPor = i.EntradaPor,
                CgcFornecedor = i.CgcFornecedor,
                PedidoStatusLoja = i.PedidoStatusLoja,
                DataBaixaPedido = i.DataBaixaPedido,
                EntradaEncerrada = i.EntradaEncerrada,
                EntradaFiscalGerada = i.EntradaFiscalGerada,
                NfEntrada = i.NfEntrada,
                NomeClifor = i.NomeClifor,
                SerieNfEntrada = i.SerieNfEntrada,
                MovNfSaida = i.MovNfSaida,
                MovSerieNf = i.MovSerieNf,
                MovFilial = i.MovFilial,
                EntradaCancelada = i.EntradaCancelada,
                DataEntradaConferida = i.DataEntradaConferida,
                ChaveNfe = i.ChaveNfe,
                EspecieSerie = i.EspecieSerie,
                LojaConsultaTransitoProdutos = i.LojaEntradasProdutos.Select(p => new LojaConsultaTransitoProdutosQueryResult
                {
                    Filial = p.Filial,
                    RomaneioProduto = p.RomaneioProduto,
                    CodProdutoSKU = p.Produto,
                    DescProdutoSKU = p.ProdutoNavigation != null ? p.ProdutoNavigation.DescProduto : null,
                    CorProduto = p.CorProduto,
                    En1 = p.En1, En2 = p.En2, En3 = p.En3, En4 = p.En4, En5 = p.En5, En6 = p.En6,
                    En7 = p.En7, En8 = p.En8, En9 = p.En9, En10 = p.En10, En11 = p.En11, En12 = p.En12,
                    En13 = p.En13, En14 = p.En14, En15 = p.En15, En16 = p.En16, En17 = p.En17, En18 = p.En18,
                    En19 = p.En19, En20 = p.En20, En21 = p.En21, En22 = p.En22, En23 = p.En23, En24 = p.En24,
                    En25 = p.En25, En26 = p.En26, En27 = p.En27, En28 = p.En28, En29 = p.En29, En30 = p.En30,
                    En31 = p.En31, En32 = p.En32, En33 = p.En33, En34 = p.En34, En35 = p.En35, En36 = p.En36,
                    En37 = p.En37, En38 = p.En38, En39 = p.En39, En40 = p.En40, En41 = p.En41, En42 = p.En42,
                    En43 = p.En43, En44 = p.En44, En45 = p.En45, En46 = p.En46, En47 = p.En47, En48 = p.En48,
                    Valor = p.Valor,
                    Preco4 = p.Preco4,
                    Preco3 = p.Preco3,
                    Preco2 = p.Preco2,
                    Preco1 = p.Preco1,
                    QtdeEntrada = p.QtdeEntrada,
                    DataParaTransferencia = p.DataParaTransferencia,
                    CorSortidaTrocada = p.CorSortidaTrocada,
                    PedidoCompra = p.PedidoCompra,
                    Pedido = p.Pedido,
                    ItemImpressao = p.ItemImpressao,
                    EntregaPedido = p.EntregaPedido,
                    AtualizouEstoque = p.AtualizouEstoque,
                }).ToList(),
            })
            .ToListAsync(cancellationToken);

        // The barcodes of every product in the page are read in one query and shared out by
        // product and colour.
        var produtos = entradas.SelectMany(e => e.LojaConsultaTransitoProdutos).Select(p => p.CodProdutoSKU).Distinct().ToList();
        // Contains over the in-memory list becomes an SQL IN over the product codes. An empty list
        // skips the round trip and leaves barras empty. Colour is not filtered here, so rows of
        // every colour of those products are read and narrowed in the loop below.
        List<ProdutosBarra> barras = produtos.Count == 0 ? [] : await produtosBarraQuery.AsQueryable()
            .Where(b => produtos.Contains(b.Produto))
            .ToListAsync(cancellationToken);

        // The loop assigns into the result objects already held by entradas, so the returned list
        // carries the barcodes without being rebuilt.
        foreach (var produto in entradas.SelectMany(e => e.LojaConsultaTransitoProdutos))
        {
            // Matching runs in memory over barras for each line, so the work grows with lines
            // times barcodes. CodSkuCalculado joins product, colour and grade, then drops every
            // space: product "10 ", colour "02" and grade "P" give "10 02P", then "1002P". A line
            // with no matching barcode gets an empty list.
            produto.LojaConsultaTransitoProdutosBarras = barras
                .Where(b => b.Produto == produto.CodProdutoSKU && b.CorProduto == produto.CorProduto)
                .Select(b => new LojaConsultaTransitoProdutosBarrasQueryResult
                {
                    CodigoBarra = b.CodigoBarra,
                    Produto = b.Produto,
                    CorProduto = b.CorProduto,
                    Tamanho = b.Tamanho,
                    Grade = b.Grade,
                    CodigoBarraPadrao = b.CodigoBarraPadrao,
                    IdSku = b.IdSku,
                    CodSkuCalculado = (b.Produto + b.CorProduto + b.Grade).Replace(" ", ""),
                })
                .ToList();
        }

        return entradas;
    }

    /// <summary>
    /// Filial is always applied; each other filter applies only when its request field is set.
    /// </summary>
    private IQueryable<LojaEntrada> GetLojaEntradas(LojaConsultaTransitoQuery request)
    {
        // Branch is the one unconditional filter. Each Where below adds an AND to the same SQL
        // query.
        var query = lojaEntradaQuery.AsQueryable().Where(i => i.Filial == request.Filial);

        // A null, empty or whitespace-only CNPJ applies no filter on the branch's CNPJ.
        if (!string.IsNullOrWhiteSpace(request.FilialCNPJ))
        {
            query = query.Where(i => i.FilialNavigation.CgcCpf == request.FilialCNPJ);
        }

        if (request.DataParaTransferencia.HasValue)
        {
            // The comparison is strictly later than the request value, so a receipt stamped at
            // exactly that instant is left out. Receipts with no DataParaTransferencia never match
            // either, since an SQL comparison with NULL is never true.
            query = query.Where(i => i.DataParaTransferencia > request.DataParaTransferencia);
        }

        if (request.EntradaEncerrada.HasValue)
        {
            // When set, true and false each keep only the receipts with that exact value.
            query = query.Where(i => i.EntradaEncerrada == request.EntradaEncerrada);
        }

        if (request.EntradaConferida.HasValue)
        {
            // Same rule as EntradaEncerrada: only a set value filters, and it keeps exact matches.
            query = query.Where(i => i.EntradaConferida == request.EntradaConferida);
        }

        if (!string.IsNullOrWhiteSpace(request.ChaveNFE))
        {
            // Exact match on the invoice key. A blank key is ignored, as with the CNPJ filter.
            query = query.Where(i => i.ChaveNfe == request.ChaveNFE);
        }

        // Ordering before ToPaginated gives the paging helper a fixed order, so the same request
        // returns the same receipts. The query is still unexecuted when it is returned.
        return query.OrderBy(i => i.RomaneioProduto).ToPaginated(request);
    }
}
