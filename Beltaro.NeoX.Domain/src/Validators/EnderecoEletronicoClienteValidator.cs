/*
 * Validates a CrmPfjEndEletronico entry, failing with error code 200 when the address text is null
 * or empty.
 */
using System;
using FluentValidation;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Validators;
public class EnderecoEletronicoClienteValidator : AbstractValidator<CrmPfjEndEletronico>
{
    public EnderecoEletronicoClienteValidator()
    {
        RuleFor(rl => String.IsNullOrEmpty(rl.EnderecoEletronico))
          .NotEqual(true)
          .WithErrorCode("200")
          .WithMessage("CrmPfjEndEletronico sem o campo EnderecoEletronico.");

        // An LxTipoEndEletronico of 0 is treated as unset.
        RuleFor(rl => rl.LxTipoEndEletronico == 0)
        .NotEqual(true)
        .WithErrorCode("200")
        .WithMessage("CrmPfjEndEletronico sem o campo LxTipoEndEletronico.");
    }
}
