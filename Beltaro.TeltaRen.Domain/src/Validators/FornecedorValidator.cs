/*
 * Declares a validator for Fornecedor with no rules, so every Fornecedor it validates passes.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;
using Beltaro.Engine.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Domain.Validators
{
    public class FornecedorValidator : AbstractValidator<Fornecedor>
    {
        private readonly IQuery<Fornecedor> query;
        public FornecedorValidator()
        {
        }
    }
}
