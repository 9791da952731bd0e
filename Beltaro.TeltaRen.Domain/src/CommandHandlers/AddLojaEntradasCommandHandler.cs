/*
 * Builds a store inbound record from a command by looking up the supplier by tax id and the branch
 * by description. Barcode items are folded into one line per product and colour, and the entry
 * type is taken from the operation-purpose mapping. The record is then validated, merged into the
 * context and saved in one call.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers;

public class AddLojaEntradasCommandHandler(
	TeltaRenContext context,
	IMapper mapper,
	IValidator<LojaEntrada> validator,

	IFilialQuery filialQuery,
	INatOpDeParaQuery natOpDeParaQuery,
	ILojaTipoEntradaSaidaQuery lojaTipoEntradaSaidaQuery,
	IProdutosBarraQuery produtosBarraQuery,
	IFornecedorQuery fornecedorQuery
) : ICommandHandler<AddLojaEntradasCommand, LojaEntrada>
{

    public async Task<LojaEntrada> Handle(AddLojaEntradasCommand request, CancellationToken cancellationToken = default)
    {
		// A supplier or branch that isn't found leaves Filial, Fornecedor and CgcFornecedor null
		// instead of failing here.
		var fornecedor = await fornecedorQuery.ByCgcCpf(request.CnpjFornecedor).FirstOrDefaultAsync(cancellationToken);
		var filial = await filialQuery.ByDescricao(request.Filial).FirstOrDefaultAsync(cancellationToken);
		var lojaEntrada = mapper.Map<LojaEntrada>(request);

		lojaEntrada.Filial = filial?.DescricaoFilial;
		lojaEntrada.Fornecedor = fornecedor?.Fornecedor1;
		lojaEntrada.CgcFornecedor = fornecedor?.CgcCpf;

		// Product, colour and size come from each barcode, and the sizes of one product and colour
		// share one line; an unknown barcode leaves Produto empty and the line validator refuses it.
		foreach (var item in request.LojaEntradasProduto) {
			var barra = await produtosBarraQuery.ByCodigoBarras(item.CodigoBarra).FirstOrDefaultAsync(cancellationToken);
			var produto = lojaEntrada.LojaEntradasProdutos.FirstOrDefault(p => p.Produto == barra?.Produto && p.CorProduto == barra?.CorProduto);
			if (produto == null) {
				// New lines copy Filial and RomaneioProduto from the header, so both must be set
				// before the loop.
				produto = new LojaEntradasProduto { Filial = lojaEntrada.Filial, RomaneioProduto = lojaEntrada.RomaneioProduto, Produto = barra?.Produto,
					CorProduto = barra?.CorProduto, QtdeEntrada = 0, PedidoCompra = item.PedidoCompra, Pedido = item.Pedido };
				lojaEntrada.LojaEntradasProdutos.Add(produto);
			}
			// The per-size quantity accumulates across items, and a missing barcode falls back to
			// size 0.
			produto.SetQuantidades(barra?.Tamanho ?? 0, produto.GetQuantidade(barra?.Tamanho ?? 0) + item.QtdeItem);
			produto.QtdeEntrada += item.QtdeItem;
			// Valor is the line's whole quantity times the current item's price, e.g. 2 at 10 then
			// 3 at 12 gives 5 × 12 = 60.
			produto.Valor = produto.QtdeEntrada * item.Preco;
		}

		var natOpDePara = await natOpDeParaQuery
			.ByOperacaoFinalidade(request.IdOperacaoFinalidade)
			.FirstOrDefaultAsync(cancellationToken);
		// Without a mapping for the operation purpose, TipoEntradaSaida and its description keep
		// whatever the mapper set.
		if (natOpDePara != null) {
			lojaEntrada.TipoEntradaSaida = natOpDePara.TipoEntradaSaida;
			var tipo = await lojaTipoEntradaSaidaQuery.ByTipoEntradaSaida(natOpDePara.TipoEntradaSaida).FirstOrDefaultAsync(cancellationToken);
			if (tipo != null) {
				lojaEntrada.DescTipoEntradaSaida = tipo.DescTipoEntradaSaida;
			}
		}

		await validator.ValidateAndThrowAsync(lojaEntrada, cancellationToken);

		context.Merge(lojaEntrada);
		await context.SaveChangesAsync(cancellationToken);
		return lojaEntrada;
	}

}
