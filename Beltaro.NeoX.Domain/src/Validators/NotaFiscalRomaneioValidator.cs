/*
 * Rejects a StkRomaneioNf that has neither LnfNotaFiscalEntrada nor LnfNotaFiscalSaida set; either
 * one alone passes, otherwise code 100 is reported.
 */
using FluentValidation;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Validators;

public class NotaFiscalRomaneioValidator : AbstractValidator<StkRomaneioNf>
{
    public NotaFiscalRomaneioValidator()
    {
        RuleFor(rl => rl.LnfNotaFiscalEntrada == null && rl.LnfNotaFiscalSaida == null)
            .NotEqual(true)
            .WithMessage("Romaneio sem nota fiscal ou Nota Fiscal associada a um Atendimento.")
            .WithErrorCode("100");
    }
}
