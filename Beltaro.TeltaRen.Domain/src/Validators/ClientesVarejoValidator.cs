/*
 * Requires every ClientesVarejo record to have a Filial; null, empty or whitespace-only values
 * fail NotEmpty.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Domain.Validators;
public class ClientesVarejoValidator : AbstractValidator<ClientesVarejo>
{
    public ClientesVarejoValidator(IFilialQuery filialQuery)
    {
        RuleFor(x => x.Filial).NotEmpty();
    }
}
