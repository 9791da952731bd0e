/*
 * Requires supplier, branch, packing list, transfer note number and emission date on an
 * LojaEntrada, then runs the injected item validator over each entry product.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Domain.Validators;

public class LojaEntradaValidator : AbstractValidator<LojaEntrada>
{
    public LojaEntradaValidator(IFilialQuery filialQuery,IValidator<LojaEntradasProduto> validatorLojaEntradasProduto)
    {
        RuleFor(x => x.Filial).NotEmpty().WithMessage("Filial Invalida");

        RuleFor(x => x.Fornecedor).NotEmpty().WithMessage("Fornecedor Invalido");

        RuleFor(x => x.RomaneioProduto).NotEmpty().WithMessage("Romaneio Produto Obrigatorio");

        RuleFor(x => x.NumeroNfTransferencia).NotEmpty().WithMessage("Numero NF Transferencia Obrigatorio");

        // NotEqual to default rejects an unset date, 0001-01-01 00:00.
        RuleFor(x => x.Emissao).NotEqual(default(DateTime)).WithMessage("Data de Emissao Obrigatoria");

        // Each item's failures are added to this result, with the item's index in their property
        // path.
        RuleForEach(x => x.LojaEntradasProdutos).SetValidator(validatorLojaEntradasProduto);
    }
}
