/*
 * Checks that a ProdutoQueryResult names a Produto and an IdFinalidade.
 */
using FluentValidation;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;

namespace Beltaro.TeltaRen.Domain.Validators;

public class ProdutoQueryResultValidator : AbstractValidator<ProdutoQueryResult>
{
    public ProdutoQueryResultValidator()
    {
        // With class-level Stop, validation halts after the first failing rule. A missing Produto
        // is reported alone even when IdFinalidade is also empty.
        ClassLevelCascadeMode = CascadeMode.Stop;
        RuleFor(r => r.Produto).NotEmpty().WithMessage("Produto não encontrado.");
        RuleFor(r => r.IdFinalidade).NotEmpty().WithMessage("Indicador CFOP / Id Finalidade não informado.");
    }
}
