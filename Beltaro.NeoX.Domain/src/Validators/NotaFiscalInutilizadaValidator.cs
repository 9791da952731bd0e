/*
 * Rejects an LnfInutilizacao whose NfInicial is zero, reporting error code 200.
 */
using FluentValidation;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Validators;

public class NotaFiscalInutilizadaValidator : AbstractValidator<LnfInutilizacao>
{
    public NotaFiscalInutilizadaValidator()
    {
        RuleFor(rl => rl.NfInicial == 0)
            .NotEqual(true)
            .WithMessage("LnfInutilizacao sem o campo valor inicial da NF.")
            .WithErrorCode("200");
    }
}
