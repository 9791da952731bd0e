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
	IFornecedorQuery fornecedorQuery
) : ICommandHandler<AddLojaEntradasCommand, LojaEntrada>
{

    public async Task<LojaEntrada> Handle(AddLojaEntradasCommand request, CancellationToken cancellationToken = default)
    {
		// Supplier and branch are looked up by CNPJ and description; when either is missing its
		// fields are left null and the validator decides whether that is accepted.
		var fornecedor = await fornecedorQuery.ByCgcCpf(request.CnpjFornecedor).AsQueryable().FirstOrDefaultAsync(cancellationToken);
		var filial = await filialQuery.ByDescricao(request.Filial).AsQueryable().FirstOrDefaultAsync(cancellationToken);
		var lojaEntrada = mapper.Map<LojaEntrada>(request);

		lojaEntrada.Filial = filial?.DescricaoFilial;
		lojaEntrada.Fornecedor = fornecedor?.Fornecedor1;
		lojaEntrada.CgcFornecedor = fornecedor?.CgcCpf;

		// The movement type and its description are filled only when a mapping exists for the
		// operation purpose; otherwise both stay as mapped from the request.
		var naturezaoOperacaoCodigo = await natOpDeParaQuery
			.ByOperacaoFinalidade(request.IdOperacaoFinalidade)
			.AsQueryable().FirstOrDefaultAsync(cancellationToken);
		if (naturezaoOperacaoCodigo != null) {
			lojaEntrada.TipoEntradaSaida = naturezaoOperacaoCodigo.TipoEntradaSaida;
			var tipo = await lojaTipoEntradaSaidaQuery.ByTipoEntradaSaida(naturezaoOperacaoCodigo.TipoEntradaSaida).AsQueryable().FirstOrDefaultAsync(cancellationToken);
			if (tipo != null) {
				lojaEntrada.DescTipoEntradaSaida = tipo.DescTipoEntradaSaida;
			}
		}

		await validator.ValidateAndThrowAsync(lojaEntrada, cancellationToken);

		context.Merge(lojaEntrada);
		// Unlike the fiscal document handler, this one saves immediately, so it cannot join a
		// caller's pending unit of work.
		await context.SaveChangesAsync(cancellationToken);
		return null;
	}

}
