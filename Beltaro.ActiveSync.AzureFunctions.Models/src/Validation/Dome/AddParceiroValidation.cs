/*
 * FluentValidation rules for AddParceiroCommand; the constructor registers them, so every new
 * instance checks Endereco and Cnpj.
 */
using FluentValidation;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Validation.Dome
{
    public class AddParceiroValidation : AbstractValidator<AddParceiroCommand>
    {
        public AddParceiroValidation()
        {
            // Each rule fails with its own message; for a string, NotEmpty also rejects null and
            // whitespace-only values.
            RuleFor(x => x.Endereco).NotEmpty().WithMessage("O Endereço não pode ser vazio!");
            RuleFor(x => x.Cnpj).NotEmpty().WithMessage("O CNPJ/CPF não pode ser vazio");
        }
    }
}
