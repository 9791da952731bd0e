/*
 * Rejects a CrmPfjTelefone lacking Telefone or Ddd, where null and empty count as missing but
 * whitespace does not; both rules run and report code 200, so one instance can yield two errors.
 */
using FluentValidation;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Validators;

public class TelefoneClienteValidator : AbstractValidator<CrmPfjTelefone>
{
    public TelefoneClienteValidator()
    {
        RuleFor(rl => string.IsNullOrEmpty(rl.Telefone))
            .NotEqual(true)
            .WithMessage("CrmPfjTelefone sem o campo Telefone.")
            .WithErrorCode("200");

        RuleFor(rl => string.IsNullOrEmpty(rl.Ddd))
            .NotEqual(true)
            .WithMessage("CrmPfjTelefone sem o campo Ddd.")
            .WithErrorCode("200");
    }
}
