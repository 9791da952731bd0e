/*
 * Turns the invoice on the command into a stock outflow tracked by the EF context, or into that
 * outflow's cancellation when one with the same romaneio and store already exists. The store comes
 * from lojasVarejoQuery, the lines from the FillProdutos delegate and the operation type from
 * natOpDeParaQuery. A new outflow is validated before it is added. Nothing is saved here, so the
 * caller's SaveChanges writes the result.
 */
using FluentValidation;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers;

public partial class AddLojaEstoqueMovimentoCommandHandler
{
	/// <summary>
	/// Puts the stock outflow (romaneio de saída) of the invoice on the context, keyed by the
	/// invoice's romaneio and the store name and linked to the invoice by series and number. When
	/// that outflow is already on the context or stored, this run is the invoice's cancellation:
	/// the outflow is flagged cancelled and its size quantities are zeroed.
	/// </summary>
	private Task GetLojaSaidasCommand(AddLojaEstoqueMovimentoCommand request) =>
		PutLojaSaida(request, context, lojasVarejoQuery, natOpDeParaQuery, validatorLojaSaida, FillProdutos);

	/// <summary>
	/// Static and internal so that AddLojaEstoqueMovimentoHandler can call it with its own context,
	/// queries, validator and FillProdutos.
	/// </summary>
	internal static async Task PutLojaSaida(AddLojaEstoqueMovimentoCommand request, TeltaRenContext context, ILojasVarejoQuery lojasVarejoQuery,
		INatOpDeParaQuery natOpDeParaQuery, IValidator<LojaSaida> validatorLojaSaida,
		Func<AddLojaNotaFiscalCommand, string, string, bool, Task<ICollection<LojaSaidasProduto>>> FillProdutos)
	{
		var nota = request.LojaNotaFiscal;
		// An unknown CodigoFilial throws ArgumentException before the context is touched.
		var loja = await lojasVarejoQuery.ByCodigoFilial(nota.CodigoFilial).AsQueryable().FirstOrDefaultAsync()
			?? throw new ArgumentException($"Loja Varejo da filial {nota.CodigoFilial} não encontrada.");
		var romaneioProduto = nota.RomaneioProduto.Trim();
		var filial = loja.Filial.Trim();

		// The tracked entities in Local are checked first, so an outflow added earlier in the same
		// unit of work but not yet saved is found, and this call takes the cancellation path. Only
		// the database query loads LojaSaidasProduto through Include.
		var lojaSaida = context.LojaSaidas.Local.FirstOrDefault(x => x.RomaneioProduto == romaneioProduto && x.Filial == filial)
			?? await context.LojaSaidas.Include(i => i.LojaSaidasProduto).FirstOrDefaultAsync(x => x.RomaneioProduto == romaneioProduto && x.Filial == filial);
		var saidaCancelada = lojaSaida != null;
		// FillProdutos receives the cancellation flag, so it builds the lines knowing which path
		// follows.
		var produtos = await FillProdutos(nota, romaneioProduto, filial, saidaCancelada);

		if (lojaSaida == null)
		{
			var natOpDePara = await natOpDeParaQuery.ByOperacaoFinalidade(nota.IdOperacaoFinalidade).AsQueryable().FirstOrDefaultAsync();
			// A new outflow takes TipoEntradaSaida from the mapping row, or null when there is
			// none, and sets CodigoCliente only for ClienteVarejo third parties. Its totals are
			// sums over the lines with null counted as zero: QtdeSaida values of 2, null and 3
			// give a QtdeTotal of 5.
			lojaSaida = new LojaSaida
			{
				RomaneioProduto = romaneioProduto,
				Filial = filial,
				CodigoTabPreco = string.Empty,
				TipoEntradaSaida = natOpDePara?.TipoEntradaSaida,
				NumeroNfTransferencia = nota.NfNumero,
				SerieNf = nota.SerieNf,
				NfSaida = nota.NfNumero,
				Responsavel = nota.Responsavel,
				Emissao = nota.Emissao,
				QtdeTotal = produtos.Sum(p => p.QtdeSaida ?? 0),
				ValorTotal = produtos.Sum(p => p.Valor ?? 0),
				DataParaTransferencia = DateTime.Now,
				StatusTransito = "1",
				CodigoCliente = nota.TipoTerceiro == TipoTerceiro.ClienteVarejo ? nota.CodigoTerceiro : null,
				LojaSaidasProduto = produtos,
			};
			// ValidateAndThrowAsync throws before Add, so an invalid outflow never reaches the
			// context.
			await validatorLojaSaida.ValidateAndThrowAsync(lojaSaida);
			context.LojaSaidas.Add(lojaSaida);
			return;
		}

		lojaSaida.SaidaCancelada = true;
		lojaSaida.QtdeTotal = 0;
		lojaSaida.DataParaTransferencia = DateTime.Now;
		foreach (var produto in produtos)
		{
			// Lines are matched by Produto and CorProduto. A line with no match is appended, while
			// a matched line has its 48 size quantities, QtdeSaida, Preco1 and Valor overwritten
			// from the new line.
			var existente = lojaSaida.LojaSaidasProduto.FirstOrDefault(p => p.Produto == produto.Produto && p.CorProduto == produto.CorProduto);
			if (existente == null)
			{
				lojaSaida.LojaSaidasProduto.Add(produto);
				continue;
			}
			for (var tamanho = 1; tamanho <= 48; tamanho++)
				existente.SetQuantidades(tamanho, produto.GetQuantidade(tamanho));
			existente.QtdeSaida = produto.QtdeSaida;
			existente.Preco1 = produto.Preco1;
			existente.Valor = produto.Valor;
		}
	}
}
