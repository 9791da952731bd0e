/*
 * Validates an LnfNotaFiscalEntrada: each rule computes a bool that fails when true, reporting the
 * attached code.
 */
using FluentValidation;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Validators;

public class NotaFiscalEntradaValidator : AbstractValidator<LnfNotaFiscalEntrada>
{
    public NotaFiscalEntradaValidator()
    {
        // The status must be 8, 11, 12, 13 or 15; a null LxStatusNfe throws on .Value instead of
        // failing the rule.
        RuleFor(rl => !(new[] { (short)8, (short)11, (short)12, (short)13, (short)15 }.Contains(rl.LxStatusNfe!.Value)))
            .NotEqual(true)
            .WithMessage("Status da nota fiscal diferente de 8, 11, 12, 13 e 15")
            .WithErrorCode("100");

        RuleFor(rl => !rl.LnfNotaFiscalXmls.Any() && !rl.LnfNotaFiscalItemEntradas.Any())
            .NotEqual(true)
            .WithMessage("Não existem itens na nota fiscal.")
            .WithErrorCode("200");

        // Items without taxes are flagged only when no XML records exist; with any XML present,
        // this rule passes.
        RuleFor(rl => !rl.LnfNotaFiscalXmls.Any() && rl.LnfNotaFiscalItemEntradas.Any(qr => qr.LnfNotaFiscalItemEntradaImpostos.Count == 0))
            .NotEqual(true)
            .WithMessage("Existem itens sem impostos.")
            .WithErrorCode("300");
    }
}
