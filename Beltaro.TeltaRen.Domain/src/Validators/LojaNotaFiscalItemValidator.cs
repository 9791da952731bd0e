/*
 * Checks a LojaNotaFiscalItem with FluentValidation, first against upper length limits on its text
 * fields, then for required fields. Each missing-field failure carries a Portuguese message and
 * error code "400". All rules are declared in the constructor. Because evaluation stops at the
 * first failing rule, the order of the rules decides which single problem a caller sees.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Validators;

public class LojaNotaFiscalItemValidator : AbstractValidator<LojaNotaFiscalItem>
{
    public LojaNotaFiscalItemValidator()
    {
        // This setting applies to this validator only. With class-level Stop, validation halts at
        // the first failing rule, so only one error is ever reported.
        ClassLevelCascadeMode = CascadeMode.Stop;

        // Length checks come first, so an over-long value is reported before a missing one. For
        // example, with CodigoFilial "1234567" (7 characters) this rule fails and no later rule
        // runs, even if NfNumero is null. In FluentValidation a null value passes MaximumLength,
        // so null fields go on to the NotNull rules below.
        RuleFor(x => x.CodigoFilial).MaximumLength(6);
        RuleFor(x => x.NfNumero).MaximumLength(15);
        RuleFor(x => x.SerieNf).MaximumLength(6);
        RuleFor(x => x.ItemImpressao).MaximumLength(4);
        RuleFor(x => x.DescricaoItem).MaximumLength(80);
        RuleFor(x => x.CodigoItem).MaximumLength(50);
        RuleFor(x => x.Unidade).MaximumLength(5);
        RuleFor(x => x.ObsItem).MaximumLength(254);
        RuleFor(x => x.TributIcms).MaximumLength(3);
        RuleFor(x => x.TributOrigem).MaximumLength(3);
        RuleFor(x => x.CodigoFiscalOperacao).MaximumLength(4);
        RuleFor(x => x.ClassifFiscal).MaximumLength(10);
        RuleFor(x => x.Referencia).MaximumLength(50);
        RuleFor(x => x.ReferenciaItem).MaximumLength(12);
        RuleFor(x => x.ReferenciaPedido).MaximumLength(12);
        RuleFor(x => x.ContaContabil).MaximumLength(20);
        RuleFor(x => x.CodigoFci).MaximumLength(36);
        RuleFor(x => x.OrigemItem).MaximumLength(1);

        // Only these rules set a custom message and error code; length failures keep
        // FluentValidation's default message and code. Reordering this block changes which missing
        // field is reported when several are null.
        RuleFor(x => x.CodigoFilial).NotNull().WithMessage("Propriedade CodigoFilial é obrigatória").WithErrorCode("400");
        RuleFor(x => x.NfNumero).NotNull().WithMessage("Propriedade NfNumero é obrigatória").WithErrorCode("400");
        RuleFor(x => x.SerieNf).NotNull().WithMessage("Propriedade SerieNf é obrigatória").WithErrorCode("400");
        RuleFor(x => x.ItemImpressao).NotNull().WithMessage("Propriedade ItemImpressao é obrigatória").WithErrorCode("400");
        RuleFor(x => x.SubItemTamanho).NotNull().WithMessage("Propriedade SubItemTamanho é obrigatória").WithErrorCode("400");
        RuleFor(x => x.CodigoItem).NotNull().WithMessage("Propriedade CodigoItem é obrigatória").WithErrorCode("400");
        RuleFor(x => x.TributIcms).NotNull().WithMessage("Propriedade TributIcms é obrigatória").WithErrorCode("400");
        RuleFor(x => x.CodigoFiscalOperacao).NotNull().WithMessage("Propriedade CodigoFiscalOperacao é obrigatória").WithErrorCode("400");
        RuleFor(x => x.ClassifFiscal).NotNull().WithMessage("Propriedade ClassifFiscal é obrigatória").WithErrorCode("400");
        RuleFor(x => x.IndicadorCfop).NotNull().WithMessage("Propriedade IndicadorCfop é obrigatória").WithErrorCode("400");
        RuleFor(x => x.NaoSomaValor).NotNull().WithMessage("Propriedade NaoSomaValor é obrigatória").WithErrorCode("400");
        RuleFor(x => x.ValorEncargos).NotNull().WithMessage("Propriedade ValorEncargos é obrigatória").WithErrorCode("400");
        RuleFor(x => x.ValorDescontos).NotNull().WithMessage("Propriedade ValorDescontos é obrigatória").WithErrorCode("400");
        RuleFor(x => x.OrigemItem).NotNull().WithMessage("Propriedade OrigemItem é obrigatória").WithErrorCode("400");
    }
}
