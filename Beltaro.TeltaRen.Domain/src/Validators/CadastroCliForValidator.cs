/*
 * Declares FluentValidation rules that cap the length of the CadastroCliFor name, code, tax-number
 * and state-registration text fields. Only upper limits are checked, so null or empty values pass.
 */
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Validators;
public class CadastroCliForValidator : AbstractValidator<CadastroCliFor>
{
    private readonly IQuery<CadastroCliFor> query;

    public CadastroCliForValidator()
    {
        RuleFor(x => x.NomeClifor).MaximumLength(25);
        RuleFor(x => x.Clifor).MaximumLength(6);
        // Every tax-number and registration field, including the billing and delivery copies,
        // shares the 19-character limit.
        RuleFor(x => x.CgcCpf).MaximumLength(19);
        RuleFor(x => x.RazaoSocial).MaximumLength(90);
        RuleFor(x => x.RgIe).MaximumLength(19);
        RuleFor(x => x.CobrancaCgc).MaximumLength(19);
        RuleFor(x => x.CobrancaIe).MaximumLength(19);
        RuleFor(x => x.EntregaCgc).MaximumLength(19);
        RuleFor(x => x.EntregaIe).MaximumLength(19);
        RuleFor(x => x.CodClifor).MaximumLength(6);
    }
}
