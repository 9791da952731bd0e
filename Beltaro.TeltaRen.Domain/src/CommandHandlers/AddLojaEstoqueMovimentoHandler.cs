/*
 * Records store stock movement for an invoice inside one transaction. The invoice is first created
 * by sending its own command through the mediator. Stock-exit steps then run when the invoice
 * moves stock or is cancelled, and everything is saved and committed together. FillProdutos builds
 * the exit product rows from the invoice items. It groups items by product and colour, fills
 * per-size quantities, and rejects items whose stock adjustment is newer than the invoice
 * authorization or whose movement would take a size's stock below zero on a branch that forbids
 * it.
 */
using FluentValidation;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace Beltaro.TeltaRen.Domain.CommandHandlers;

public partial class AddLojaEstoqueMovimentoHandler(TeltaRenContext context, IValidator<LojaSaida> validatorLojaSaida,
        IMediator mediator, INatOpDeParaQuery natOpDeParaQuery, IFilialQuery filialQuery, ICtbLxTipoOperacaoQuery ctbLxTipoOperacaoQuery, ICadastroCliForQuery cadastroCliForQuery,
        ILojasNaturezaOperacaoQuery lojasNaturezaOperacaoQuery, ILojasVarejoQuery lojasVarejoQuery, IEstoqueProdutoQuery estoqueProdutoQuery, ICmDataFechamentoQuery cmDataFechamentoQuery) : IRequestHandler<AddLojaEstoqueMovimentoCommand, LojaNotaFiscal>
{
    private TeltaRenContext context = context;
    private IValidator<LojaSaida> validatorLojaSaida = validatorLojaSaida;
    private IMediator mediator = mediator;
    private INatOpDeParaQuery natOpDeParaQuery = natOpDeParaQuery;
    private IFilialQuery filialQuery = filialQuery;
    private ICtbLxTipoOperacaoQuery ctbLxTipoOperacaoQuery = ctbLxTipoOperacaoQuery;
    private ICadastroCliForQuery cadastroCliForQuery = cadastroCliForQuery;
    private ILojasNaturezaOperacaoQuery lojasNaturezaOperacaoQuery = lojasNaturezaOperacaoQuery;
    private ILojasVarejoQuery lojasVarejoQuery = lojasVarejoQuery;
    private IEstoqueProdutoQuery estoqueProdutoQuery = estoqueProdutoQuery;
    private ICmDataFechamentoQuery cmDataFechamentoQuery = cmDataFechamentoQuery;

    public async Task<LojaNotaFiscal> Handle(AddLojaEstoqueMovimentoCommand request, CancellationToken cancellationToken)
    {
        using IDbContextTransaction sqlTran = await context.Database.BeginTransactionAsync(cancellationToken);
        try
        {
            // CodigoFilial is trimmed without a null check, so it must be present. CodigoTerceiro
            // may be null, hence the conditional access.
            request.LojaNotaFiscal.CodigoFilial = request.LojaNotaFiscal.CodigoFilial.Trim();
            request.LojaNotaFiscal.CodigoTerceiro = request.LojaNotaFiscal.CodigoTerceiro?.Trim();

            // The invoice comes from whichever handler serves the inner command. Its result is
            // what this handler returns.
            LojaNotaFiscal entidade = await this.mediator.Send(request.LojaNotaFiscal, cancellationToken);

            #region Saidas
            if (request.LojaNotaFiscal.MovimentaEstoque)
                await GetLojaSaidasCommand(request);

            // This check is independent of the one above. A request that both moves stock and is
            // cancelled runs GetLojaSaidasCommand twice.
            if (request.LojaNotaFiscal.NotaCancelada == true)
            {
                await GetLojaSaidasCommand(request);
            }

            #endregion


            // A single save after every step, followed by commit, keeps the invoice and stock
            // exits all-or-nothing.
            await context.SaveChangesAsync(cancellationToken);
            await sqlTran.CommitAsync(cancellationToken);
            return entidade;
        }
        catch (Exception ex)
        {
            await sqlTran.RollbackAsync(cancellationToken);

            // Only one level of inner exception is read for the message appended to the fixed
            // prefix.
            string ErrorMessage = ex.InnerException == null ? ex.Message : ex.InnerException.Message;

            throw new Engine.AspNetCore.Middleware.Error.AppException("Ocorreu um erro inesperado ao movimentar o estoque. " + ErrorMessage);
        }
    }

    /// <summary>
    /// Returns one LojaSaidasProduto per product and colour for the given romaneio and branch. Each
    /// row accumulates the size quantities of all items that resolve to it.
    /// </summary>
    private async Task<ICollection<LojaSaidasProduto>> FillProdutos(AddLojaNotaFiscalCommand request, string romaneioProduto, string filial, bool saidaCancelada)
    {
        List<LojaSaidasProduto> Items = [];

        // If no store row matches the branch, FirstOrDefaultAsync yields false, so negative stock
        // is refused.
        bool permiteEstNegativo = await lojasVarejoQuery.ByFilial(filial).AsQueryable().Include(i => i.FilialNav).Select(s => s.FilialNav.PermiteEstNegativo).FirstOrDefaultAsync();

        foreach (var item in request.LojaNotaFiscalItens)
        {
            var barra = await this.context.ProdutosBarras.Where(x => x.CodigoBarra == item.CodigoBarra).FirstOrDefaultAsync();

            // Falls back to an empty product code when no barcode row matches.
            string produto = barra?.Produto ?? "";

            var produtos = await this.context.Produtos.Where(w => w.Produto1 == produto.Trim()).FirstOrDefaultAsync();

            // Matching uses the trimmed romaneio, branch, product and colour. Items with different
            // sizes of the same product and colour therefore share one row and fill different size
            // slots.
            var produtoSaida = Items.FirstOrDefault(w => w.RomaneioProduto.Equals(romaneioProduto.Trim()) &&
                w.Filial.Equals(filial.Trim()) && w.Produto.Equals(produtos.Produto1.Trim()) && w.CorProduto.Equals(barra.CorProduto.Trim()));

            if (produtoSaida == null)
            {
                produtoSaida = new LojaSaidasProduto()
                {
                    RomaneioProduto = romaneioProduto.Trim(),
                    Filial = filial.Trim(),
                    Produto = produtos.Produto1.Trim(),
                    CorProduto = barra.CorProduto.Trim(),
                    QtdeSaida = 0
                };

                Items.Add(produtoSaida);
            }

            // Stays 0 when no stock row exists, so any positive quantity fails the negative check
            // below unless the branch allows it.
            var qtdeEstoque = 0;

            var estoque = await this.estoqueProdutoQuery.GetByProduto(barra.Produto, barra.CorProduto, filial).AsQueryable().FirstOrDefaultAsync();

            if (estoque != null)
            {
                // The size column is read by name, for example size 3 reads the Es3 value of the
                // stock row.
                qtdeEstoque = Infrastructure.EntityFramework.Utils.GetValue<int>(estoque, $"Es{barra.Tamanho}");

                // An adjustment dated after the NFe authorization makes the movement invalid, so
                // the whole request is rejected.
                if (estoque.DataAjuste > request.DataAutorizacaoNfe)
                    throw new Engine.AspNetCore.Middleware.Error.AppException($"Existe um ajuste para o item {barra.Produto} ({estoque.DataAjuste}) mais recente que a emissão da NFe ({request.DataAutorizacaoNfe})");
            }

            var quantidade = produtoSaida.GetQuantidade(barra.Tamanho);

            // For a cancelled exit the size slot is set to 0 instead of accumulating.
            produtoSaida.SetQuantidades(barra.Tamanho, saidaCancelada ? 0 : (quantidade + item.QtdeItem));

            // QtdeSaida sums every size, and the price is overwritten by each item. For example,
            // items of 2 and then 1 unit at price 10 give QtdeSaida 3 and Valor 30. The cancelled
            // case still adds to QtdeSaida.
            produtoSaida.QtdeSaida = produtoSaida.QtdeSaida + item.QtdeItem;
            produtoSaida.Preco1 = item.PrecoUnitario;
            produtoSaida.Valor = produtoSaida.QtdeSaida * produtoSaida.Preco1;

            // The check uses this size's accumulated quantity against this size's stock, for
            // example stock 4 with 5 units of the size fails unless the branch allows negative stock.
            if ((qtdeEstoque - (quantidade + item.QtdeItem)) < 0 && !permiteEstNegativo)
                throw new Engine.AspNetCore.Middleware.Error.AppException($"Filial {filial} não permite estoque negativo para o item {barra.Produto} - {barra.CorProduto} - {barra.Tamanho}");
        };

        return Items;
    }
}
