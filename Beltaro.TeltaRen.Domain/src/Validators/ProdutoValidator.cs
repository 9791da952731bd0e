/*
 * Requires a Produto's DescProduto to be 5 to 256 characters long.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Validators;

public class ProdutoValidator : AbstractValidator<Produto>
{
    public ProdutoValidator()
    {
        RuleFor(x => x.DescProduto)
            .MaximumLength(256)
            .MinimumLength(5);
    }
}
