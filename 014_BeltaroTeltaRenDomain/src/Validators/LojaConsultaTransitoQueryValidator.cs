using FluentValidation;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;

namespace Beltaro.TeltaRen.Domain.Validators;

public class LojaConsultaTransitoQueryValidator : AbstractValidator<LojaConsultaTransitoQuery>
{
    public LojaConsultaTransitoQueryValidator()
    {
        // This sets a process-wide FluentValidation default the moment an instance is built. It
        // affects every validator, not just this one.
        ValidatorOptions.Global.DefaultClassLevelCascadeMode = CascadeMode.Stop;
    }
}
