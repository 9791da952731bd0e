/*
 * Declares no rules, so every LojaNotaFiscalItemNve passes validation.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Validators;

public class LojaNotaFiscalItemNveValidator : AbstractValidator<LojaNotaFiscalItemNve>
{
    public LojaNotaFiscalItemNveValidator()
    {
    }
}
