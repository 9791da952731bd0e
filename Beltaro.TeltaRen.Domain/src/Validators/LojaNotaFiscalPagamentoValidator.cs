/*
 * Declares no rules, so validating any LojaNotaFiscalPagamento yields no errors.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Validators;

public class LojaNotaFiscalPagamentoValidator : AbstractValidator<LojaNotaFiscalPagamento>
{
    public LojaNotaFiscalPagamentoValidator()
    {
    }
}
