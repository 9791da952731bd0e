/*
 * Caps the length of each text field of an LojaCfSatItem. Most rules use the default message; only
 * ReferenciaItem gets a message naming the value and its length.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Validators;

public class LojaCfSatItemValidator : AbstractValidator<LojaCfSatItem>
{
    public LojaCfSatItemValidator()
    {
        RuleFor(x => x.CodigoFilial).MaximumLength(6);
        RuleFor(x => x.DescricaoItem).MaximumLength(80);
        RuleFor(x => x.CodigoItem).MaximumLength(50);
        RuleFor(x => x.Unidade).MaximumLength(5);
        RuleFor(x => x.ObsItem).MaximumLength(254);
        RuleFor(x => x.TributOrigem).MaximumLength(3);
        RuleFor(x => x.TributIcms).MaximumLength(3);
        RuleFor(x => x.CodigoFiscalOperacao).MaximumLength(4);
        RuleFor(x => x.ClassifFiscal).MaximumLength(10);
        RuleFor(x => x.Referencia).MaximumLength(50);
        // The message is built only when the rule fails, so ReferenciaItem is non-null there; a
        // 13-character value fails and reports 13.
        RuleFor(x => x.ReferenciaItem).MaximumLength(12)
            .WithMessage(x => $"Referencia item deve ter menos de 12 caracteres. Valor digitado '{x.ReferenciaItem}' possui {x.ReferenciaItem.Length} caracteres");
        RuleFor(x => x.ReferenciaPedido).MaximumLength(12);
        RuleFor(x => x.ContaContabil).MaximumLength(20);
        RuleFor(x => x.CodigoFci).MaximumLength(36);
        RuleFor(x => x.OrigemItem).MaximumLength(1);
    }
}
