/*
 * Checks an AddContagemCommand before a count is added. The branch must match at least one retail
 * store in the injected query, and the name, emission date, responsible person, type, flags and
 * item list must be present and within length. Rules run independently, so one command can collect
 * several failure messages.
 */
using FluentValidation;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Domain.Validators;

public class ContagemValidator : AbstractValidator<AddContagemCommand>
{
    public ContagemValidator(ILojasVarejoInventarioQuery lojasVarejoInventarioQuery)
    {
        RuleFor(x => x.Filial).Custom((filial, context) =>
        {
            // An empty query result means no store exists for this branch, so the failure is
            // added.
            var lojaVarejo = lojasVarejoInventarioQuery.ByFilial(filial).AsQueryable().Any();
            if (!lojaVarejo)
            {
                context.AddFailure("Loja Varejo não existe, verificar filial informada.");
            }
        });

        RuleFor(x => x.NomeContagem).NotEmpty()
            .WithMessage("Nome Contagem obrigatória");

        RuleFor(x => x.NomeContagem).MaximumLength(25)
            .WithMessage("Excedeu tamanho 25 caracteres");

        // A default Emissao has the date DateTime.MinValue, so it fails here.
        RuleFor(x => x.Emissao.Date)
            .GreaterThan(x => DateTime.MinValue)
            .WithMessage("Informe uma Data de Emissao valida");

        RuleFor(x => x.Responsavel).NotEmpty().WithMessage("Responsavel obrigatório");

        RuleFor(x => x.TipoContagem).NotEmpty().WithMessage("O Tipo Contagem obrigatório");

        RuleFor(x => x.SaldoArmazenado).NotNull().WithMessage("Saldo Armazenado obrigatório");

        RuleFor(x => x.ContagemPorAreaFechada).NotNull().WithMessage("Contagem por Area Fechada obrigatório");

        RuleFor(x => x.ContagemItem).NotEmpty().NotNull().WithMessage("Itens obrigatório");

        RuleFor(x => x.Responsavel).MaximumLength(25).WithMessage("Excedeu tamanho 25 caracteres");

    }
}
