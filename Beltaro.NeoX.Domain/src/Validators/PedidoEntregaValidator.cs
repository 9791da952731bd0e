/*
 * Declares a validator for LjvPedidoEntrega with no rules, so every instance passes.
 */
using FluentValidation;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Validators;

public class PedidoEntregaValidator : AbstractValidator<LjvPedidoEntrega>
{
    public PedidoEntregaValidator()
    {
    }
}
