/*
 * Rejects an LjvPedido with a null or empty CpfCnpj or CodLoja, both under code 200;
 * whitespace-only values pass, since only IsNullOrEmpty is checked.
 */
using FluentValidation;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Validators;

public class PedidoValidator : AbstractValidator<LjvPedido>
{
    public PedidoValidator()
    {
        RuleFor(rl => string.IsNullOrEmpty(rl.CpfCnpj))
            .NotEqual(true)
            .WithMessage("LjvPedido sem o campo CpfCnpj.")
            .WithErrorCode("200");

        RuleFor(rl => string.IsNullOrEmpty(rl.CodLoja))
            .NotEqual(true)
            .WithMessage("LjvPedido sem o campo CodLoja.")
            .WithErrorCode("200");
    }
}
