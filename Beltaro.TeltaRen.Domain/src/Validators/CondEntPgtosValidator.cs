/*
 * Rejects an AddCondEntPgtosCommand whose CondicaoPgto is null, empty or blank, with a Portuguese
 * message.
 */
using FluentValidation;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;

namespace Beltaro.TeltaRen.Domain.Validators;

public class CondEntPgtosValidator : AbstractValidator<AddCondEntPgtosCommand>
{
    public CondEntPgtosValidator()
    {
        RuleFor(x => x.CondicaoPgto).NotEmpty().WithMessage("Condição de Pagamento obrigatória");
    }
}
