/*
 * Caps the length of six Representante strings: 25 characters for DescricaoRepresentante, Regiao
 * and Tipo, 6 for CodRepresentante and Clifor, and 19 for CgcCpf.
 */
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Validators;

public class RepresentanteValidator : AbstractValidator<Representante>
{
    private readonly IQuery<Representante> query;

    public RepresentanteValidator()
    {
        RuleFor(x => x.DescricaoRepresentante).MaximumLength(25);
        RuleFor(x => x.CodRepresentante).MaximumLength(6);
        RuleFor(x => x.Regiao).MaximumLength(25);
        RuleFor(x => x.Tipo).MaximumLength(25);
        RuleFor(x => x.CgcCpf).MaximumLength(19);
        RuleFor(x => x.Clifor).MaximumLength(6);
    }
}
