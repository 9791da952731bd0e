/*
 * Validates a CrmPfjEndereco address, failing with error code 200 when Logradouro, Cep or Numero
 * is null or empty. Each rule reports on its own, so one address can yield up to three errors.
 */
using System;
using FluentValidation;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Validators;
public class EnderecoClienteValidator : AbstractValidator<CrmPfjEndereco>
{
    public EnderecoClienteValidator()
    {
        RuleFor(rl => String.IsNullOrEmpty(rl.Logradouro))
           .NotEqual(true)
           .WithErrorCode("200")
           .WithMessage("CrmPfjEndereco sem o campo Logradouro.");

        RuleFor(rl => String.IsNullOrEmpty(rl.Cep))
       .NotEqual(true)
       .WithErrorCode("200")
       .WithMessage("CrmPfjEndereco sem o campo Cep.");

        RuleFor(rl => String.IsNullOrEmpty(rl.Numero))
           .NotEqual(true)
           .WithErrorCode("200")
           .WithMessage("CrmPfjEndereco sem o campo Numero.");
    }
}
