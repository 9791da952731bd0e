using FluentValidation;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;

namespace Beltaro.TeltaRen.Domain.Validators;

/// <summary>
/// The handler fills a blank TipoCondicao with "INDEF." before validating, so only a missing
/// condition code fails here in practice.
/// </summary>
public class CondSaidasPgtosValidator : AbstractValidator<AddCondSaidasPgtosCommand>
{
    public CondSaidasPgtosValidator()
    {
        RuleFor(x => x.CondicaoPgto).NotEmpty().WithMessage("Condição de Pagamento obrigatória");
        RuleFor(x => x.TipoCondicao).NotEmpty().WithMessage("Tipo Condição obrigatório");
    }
}
