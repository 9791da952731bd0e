/*
 * Records a store invoice and its stock movement inside one database transaction. Handle trims the
 * branch and third-party codes and passes the invoice command to the injected invoice handler. It
 * then calls GetLojaSaidasCommand when the invoice moves stock or is cancelled, and finally saves
 * and commits. Any exception rolls the transaction back and is rethrown as an AppException.
 * FillProdutos turns invoice items into outbound lines grouped by product and colour, with
 * per-size quantities, and checks them against branch stock.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

namespace Beltaro.TeltaRen.Domain.CommandHandlers;

public partial class AddLojaEstoqueMovimentoCommandHandler(
	TeltaRenContext context,
	IValidator<LojaSaida> validatorLojaSaida,
    INatOpDeParaQuery natOpDeParaQuery,
	IFilialQuery filialQuery,
	ICtbLxTipoOperacaoQuery ctbLxTipoOperacaoQuery,
	ICadastroCliForQuery cadastroCliForQuery,
	ILojasNaturezaOperacaoQuery lojasNaturezaOperacaoQuery,
	ILojasVarejoQuery lojasVarejoQuery,
	IEstoqueProdutoQuery estoqueProdutoQuery,
	ICmDataFechamentoQuery cmDataFechamentoQuery,
	ICommandHandler<AddLojaNotaFiscalCommand, LojaNotaFiscal> lojaNotaFiscalHandler
) : ICommandHandler<AddLojaEstoqueMovimentoCommand, LojaNotaFiscal>
{
    public async Task<LojaNotaFiscal> Handle(AddLojaEstoqueMovimentoCommand request, CancellationToken cancellationToken = default)
	{

        using var sqlTran = await context.Database.BeginTransactionAsync(cancellationToken);
        try
        {
			// CodigoFilial is trimmed without a null check, so a null code throws and ends in the
			// rollback path.
			request.LojaNotaFiscal.CodigoFilial = request.LojaNotaFiscal.CodigoFilial.Trim();
			request.LojaNotaFiscal.CodigoTerceiro = request.LojaNotaFiscal.CodigoTerceiro?.Trim();

            var lojaNotaFiscal = await lojaNotaFiscalHandler.Handle(request.LojaNotaFiscal, cancellationToken);

			// Verifica se estou saída de estoque
			if (request.LojaNotaFiscal.MovimentaEstoque)
			{
				await GetLojaSaidasCommand(request);
			}
			// Verifica se é uma nota cancelada
			if (request.LojaNotaFiscal.NotaCancelada.GetValueOrDefault()) {
				// The two checks are independent, so an invoice that both moves stock and is
				// cancelled calls GetLojaSaidasCommand twice.
				await GetLojaSaidasCommand(request);
			}

			await context.SaveChangesAsync(cancellationToken);
			await sqlTran.CommitAsync(cancellationToken);
			return lojaNotaFiscal;
        }
		catch (Exception ex) {
			await sqlTran.RollbackAsync(cancellationToken);
			// Only one level of inner exception is read, and its message is appended to a fixed
			// prefix.
			var message = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
            throw new AppException("Ocorreu um erro inesperado ao movimentar o estoque. " + message);
        }
	}

	private async Task<ICollection<LojaSaidasProduto>> FillProdutos(AddLojaNotaFiscalCommand request, string romaneioProduto, string filial, bool saidaCancelada)
	{
		var Items = new List<LojaSaidasProduto>();

		// A branch with no matching record yields false, so negative stock is refused for it.
		var permiteEstNegativo = await lojasVarejoQuery.ByFilial(filial).AsQueryable()
			.Include(i => i.FilialNav)
			.Select(s => s.FilialNav.PermiteEstNegativo)
			.FirstOrDefaultAsync();

		foreach (var item in request.LojaNotaFiscalItens)
		{
			var produtosBarra = await context.ProdutosBarras
				.Where(x => x.CodigoBarra == item.CodigoBarra)
				.FirstOrDefaultAsync();

			// An unknown barcode gives an empty product code, so no product is found and the later
			// dereferences of produtos or produtosBarra throw.
			var produto = produtosBarra?.Produto ?? "";

			var produtos = await context.Produtos
				.Where(w => w.Produto1 == produto.Trim())
				.FirstOrDefaultAsync();

			var produtoSaida = Items.FirstOrDefault(w => w.RomaneioProduto.Equals(romaneioProduto.Trim()) && w.Filial.Equals(filial.Trim()) && w.Produto.Equals(produtos.Produto1.Trim()) && w.CorProduto.Equals(produtosBarra.CorProduto.Trim()));
			if (produtoSaida == null) {
				produtoSaida = new LojaSaidasProduto
				{
					RomaneioProduto = romaneioProduto.Trim(),
					Filial = filial.Trim(),
					Produto = produtos.Produto1.Trim(),
					CorProduto = produtosBarra.CorProduto.Trim(),
					QtdeSaida = 0
				};
				Items.Add(produtoSaida);
			}

			var qtdeEstoque = 0;
			var estoqueProduto = await estoqueProdutoQuery
				.GetByProduto(produtosBarra.Produto, produtosBarra.CorProduto, filial).AsQueryable()
				.FirstOrDefaultAsync();
			if (estoqueProduto != null) {
				// Stock per size is kept in columns named Es plus the size, e.g. size 3 reads Es3;
				// with no stock row the level stays 0.
				qtdeEstoque = Infrastructure.EntityFramework.Utils.GetValue<int>(estoqueProduto, $"Es{produtosBarra.Tamanho}");
				// Any stock adjustment dated after the NFe authorization rejects the whole item
				// list.
				if (estoqueProduto.DataAjuste > request.DataAutorizacaoNfe) {
					throw new AppException($"Existe um ajuste para o item {produtosBarra.Produto} ({estoqueProduto.DataAjuste}) mais recente que a emissão da NFe ({request.DataAutorizacaoNfe})");
				}
			}

			var quantidade = produtoSaida.GetQuantidade(produtosBarra.Tamanho);
			// For a cancelled outbound the size quantity is set to 0, while QtdeSaida still grows
			// by the item quantity.
			produtoSaida.SetQuantidades(produtosBarra.Tamanho, saidaCancelada ? 0 : quantidade + item.QtdeItem);
			produtoSaida.QtdeSaida += item.QtdeItem;
			produtoSaida.Preco1 = item.PrecoUnitario;
			// Valor uses the latest item's unit price for the whole line quantity.
			produtoSaida.Valor = produtoSaida.QtdeSaida * produtoSaida.Preco1;

			// The check uses the running total for the product, colour and size, e.g. stock 5 with
			// items of 3 and 3 fails on the second.
			if (qtdeEstoque - (quantidade + item.QtdeItem) < 0 && !permiteEstNegativo) {
				throw new AppException($"Filial {filial} não permite estoque negativo para o item {produtosBarra.Produto} - {produtosBarra.CorProduto} - {produtosBarra.Tamanho}");
			}
		}
		// The lines are only returned here; none of them is added to the context.
		return Items;
	}
}
