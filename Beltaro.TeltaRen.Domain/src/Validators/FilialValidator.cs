/*
 * Caps the length of six Filial text fields. Each rule checks only length, so null or empty values
 * pass, and a failure carries FluentValidation's default message.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;
using Beltaro.Engine.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Domain.Validators
{
    public class FilialValidator : AbstractValidator<Filial>
    {
        private readonly IQuery<CadastroCliFor> query;
        public FilialValidator()
        {
            RuleFor(x => x.DescricaoFilial).MaximumLength(25);
            RuleFor(x => x.Clifor).MaximumLength(6);
            RuleFor(x => x.CgcCpf).MaximumLength(19);
            RuleFor(x => x.CodFilial).MaximumLength(90);
            RuleFor(x => x.Regiao).MaximumLength(19);
            RuleFor(x => x.TipoTributacao).MaximumLength(19);
             
        }
    }
}
