/*
 * Requires a LojaSaidasProduto to carry a RomaneioProduto, a Produto and a CorProduto. NotEmpty
 * rejects null, empty or default values, and each field reports its own message.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Domain.Validators;

public class LojaSaidasProdutoValidator : AbstractValidator<LojaSaidasProduto>
{
    public LojaSaidasProdutoValidator(ILojasVarejoQuery lojaQuery)
    {
        RuleFor(x => x.RomaneioProduto).NotEmpty().WithMessage("Romaneio Produto Obrigatorio");
        RuleFor(x => x.Produto).NotEmpty().WithMessage("Produto Obrigatorio");
        RuleFor(x => x.CorProduto).NotEmpty().WithMessage("Cor Produto Obrigatoria");
    }
}
