/*
 * Caps the length of each text field of a ClientesAtacado record through FluentValidation, so any
 * value longer than its limit fails validation.
 */
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Validators;
public class ClientesAtacadoValidator : AbstractValidator<ClientesAtacado>
{
    private readonly IQuery<ClientesAtacado> query;

    public ClientesAtacadoValidator()
    {
        // Descriptive fields share a 25-character cap.
        RuleFor(x => x.ClienteAtacado).MaximumLength(25);
        RuleFor(x => x.CodCliente).MaximumLength(6);
        // CondicaoPgto allows at most 3 characters, so a 4-character value fails.
        RuleFor(x => x.CondicaoPgto).MaximumLength(3);
        RuleFor(x => x.Regiao).MaximumLength(25);
        RuleFor(x => x.Filial).MaximumLength(25);
        RuleFor(x => x.Pontualidade).MaximumLength(25);
        RuleFor(x => x.Transportadora).MaximumLength(25);
        RuleFor(x => x.Conceito).MaximumLength(25);
        RuleFor(x => x.Tipo).MaximumLength(25);
        RuleFor(x => x.TipoBloqueio).MaximumLength(25);
        RuleFor(x => x.CgcCpf).MaximumLength(19);
        RuleFor(x => x.Clifor).MaximumLength(6);
        // IndicadorVenda allows a single character.
        RuleFor(x => x.IndicadorVenda).MaximumLength(1);
    }
}
