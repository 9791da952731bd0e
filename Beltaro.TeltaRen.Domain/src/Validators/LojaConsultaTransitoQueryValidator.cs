using FluentValidation;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;

namespace Beltaro.TeltaRen.Domain.Validators;

public class LojaConsultaTransitoQueryValidator : AbstractValidator<LojaConsultaTransitoQuery>
{
    public LojaConsultaTransitoQueryValidator()
    {
        // This setting applies to this validator only.
        ClassLevelCascadeMode = CascadeMode.Stop;
    }
}
