using FluentValidation;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers;

public partial class AddLojaEstoqueMovimentoHandler
{
	/// <summary>
	/// Puts the stock outflow (romaneio de saída) of the invoice on the context, keyed by the
	/// invoice's romaneio and the store name and linked to the invoice by series and number. When
	/// that outflow is already on the context or stored, this run is the invoice's cancellation:
	/// the outflow is flagged cancelled and its size quantities are zeroed.
	/// </summary>
	private Task GetLojaSaidasCommand(AddLojaEstoqueMovimentoCommand request) =>
		AddLojaEstoqueMovimentoCommandHandler.PutLojaSaida(request, context, lojasVarejoQuery, natOpDeParaQuery, validatorLojaSaida, FillProdutos);
}
