/*
 * Requires eight key fields of an LojaNotaFiscalImposto to be non-null, each failure tagged with
 * error code "400". Because of the Stop cascade, the order of the rules below decides which single
 * error a caller sees. NotNull accepts empty strings and zero, so only a missing value fails.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Validators;

public class LojaNotaFiscalImpostoValidator : AbstractValidator<LojaNotaFiscalImposto>
{
    public LojaNotaFiscalImpostoValidator()
    {
        // This setting applies to this validator only. With Stop, validation of an object ends at
        // the first failing rule, so only one 400 error is reported at a time.
        ClassLevelCascadeMode = CascadeMode.Stop;
        // With Stop set above, the first null field in this order wins: if CodigoFilial and
        // NfNumero are both null, only the CodigoFilial message is returned.
        RuleFor(x => x.CodigoFilial)
            .NotNull()
            .WithErrorCode("400")
            .WithMessage("Propriedade CodigoFilial é obrigatória");

        RuleFor(x => x.NfNumero)
            .NotNull()
            .WithErrorCode("400")
            .WithMessage("Propriedade NfNumero é obrigatória");

        RuleFor(x => x.SerieNf)
            .NotNull()
            .WithErrorCode("400")
            .WithMessage("Propriedade SerieNf é obrigatória");

        RuleFor(x => x.ItemImpressao)
            .NotNull()
            .WithErrorCode("400")
            .WithMessage("Propriedade ItemImpressao é obrigatória");

        RuleFor(x => x.SubItemTamanho)
            .NotNull()
            .WithErrorCode("400")
            .WithMessage("Propriedade SubItemTamanho é obrigatória");

        RuleFor(x => x.IdImposto)
            .NotNull()
            .WithErrorCode("400")
            .WithMessage("Propriedade IdImposto é obrigatória");

        // Moving a rule changes which message is reported when several fields are null together.
        RuleFor(x => x.AgregaAposEncargo)
            .NotNull()
            .WithErrorCode("400")
            .WithMessage("Propriedade AgregaAposEncargo é obrigatória");

        RuleFor(x => x.AgregaAposDesconto)
            .NotNull()
            .WithErrorCode("400")
            .WithMessage("Propriedade AgregaAposDesconto é obrigatória");
    }
}
