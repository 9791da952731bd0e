/*
 * Requires LancamentoCaixa and CodigoFilial on an LojaCfSat, rejecting null, default, empty or
 * whitespace values.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Validators;

public class LojaCfSatValidator : AbstractValidator<LojaCfSat>
{
    public LojaCfSatValidator()
    {
        RuleFor(x => x.LancamentoCaixa).NotEmpty();
        RuleFor(x => x.CodigoFilial).NotEmpty().WithMessage("Campo codigo filial legado em branco CodigoFilialLegado");
    }
}
