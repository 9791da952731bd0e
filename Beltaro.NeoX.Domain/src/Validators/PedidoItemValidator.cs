/*
 * Rejects an LjvPedidoItem whose IdSku or SeqItem is zero; both rules share code 200, so only the
 * message tells them apart.
 */
using FluentValidation;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Validators;

public class PedidoItemValidator : AbstractValidator<LjvPedidoItem>
{
    public PedidoItemValidator()
    {
        RuleFor(rl => rl.IdSku == 0)
            .NotEqual(true)
            .WithMessage("LjvPedidoItem sem o campo IdSku.")
            .WithErrorCode("200");

        RuleFor(rl => rl.SeqItem == 0)
            .NotEqual(true)
            .WithMessage("LjvPedidoItem sem o campo SeqItem.")
            .WithErrorCode("200");
    }
}
