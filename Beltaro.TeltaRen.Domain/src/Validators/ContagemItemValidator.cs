/*
 * Validates one counted item with FluentValidation, requiring a non-empty barcode and a present
 * quantity, each with its own error message.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using FluentValidation;

namespace Beltaro.TeltaRen.Domain.Validators;

public class ContagemItemValidator : AbstractValidator<AddContagemCommand.ContagemItens>
{
    public ContagemItemValidator()
    {
        RuleFor(x => x.CodigoBarras).NotEmpty().WithMessage("Codigo de Barras obrigatório");
        // NotNull only rejects a missing value, so a zero or negative quantity still passes.
        RuleFor(x => x.Quantidade).NotNull().WithMessage("Quantidade obrigatória");
    }
}
