/*
 * Requires Produto and CorProduto on each entry product; both share one message, so a missing
 * value in either reads the same.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Validators;

public class LojaEntradasProdutoValidator : AbstractValidator<LojaEntradasProduto>
{
    public LojaEntradasProdutoValidator()
    {
        RuleFor(x => x.Produto).NotEmpty().WithMessage("Codigo de barra invalido!");
        RuleFor(x => x.CorProduto).NotEmpty().WithMessage("Codigo de barra invalido!");
    }
}
