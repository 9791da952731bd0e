/*
 * Validates an LnfNotaFiscalSaida with the same status rule as the entry validator, including the
 * throw on a null LxStatusNfe, plus checks that items exist and carry taxes.
 */
using FluentValidation;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Validators;

public class NotaFiscalSaidaValidator : AbstractValidator<LnfNotaFiscalSaida>
{
    public NotaFiscalSaidaValidator()
    {
        RuleFor(rl => !(new[] { (short)8, (short)11, (short)12, (short)13, (short)15 }.Contains(rl.LxStatusNfe!.Value)))
            .NotEqual(true)
            .WithMessage("Status da nota fiscal diferente de 8, 11, 12, 13 e 15")
            .WithErrorCode("100");

        RuleFor(rl => !rl.LnfNotaFiscalItemSaidas.Any())
            .NotEqual(true)
            .WithMessage("Não existem itens na nota fiscal.")
            .WithErrorCode("200");

        // Unlike the entry rule, this applies regardless of XML records: any item with an empty
        // tax collection fails with 300.
        RuleFor(rl => rl.LnfNotaFiscalItemSaidas.Where(qr => !qr.LnfNotaFiscalItemSaidaImpostos.Any()).Any())
            .NotEqual(true)
            .WithMessage("Existem itens sem impostos.")
            .WithErrorCode("300");
    }
}
