/*
 * Validates a CrmPfj customer record. The code, CPF/CNPJ and CEP must all be non-empty, and a
 * missing IdBandeiraRede fails with one of two messages, chosen by whether IdLoja is set. Every
 * failure uses error code 200.
 */
using System;
using FluentValidation;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Validators;
public class ClienteValidator : AbstractValidator<CrmPfj>
{
    public ClienteValidator()
    {
        RuleFor(rl => String.IsNullOrEmpty(rl.CodigoPfj))
           .NotEqual(true)
           .WithErrorCode("200")
           .WithMessage("CrmPfj sem o campo CodigoPfj.");

        RuleFor(rl => String.IsNullOrEmpty(rl.CnpjCpf))
       .NotEqual(true)
       .WithErrorCode("200")
       .WithMessage("CrmPfj sem o campo CnpjCpf.");

        RuleFor(rl => String.IsNullOrEmpty(rl.Cep))
       .NotEqual(true)
       .WithErrorCode("200")
       .WithMessage("CrmPfjEndereco sem o campo Cep.");

        // The two IdBandeiraRede rules differ only on IdLoja, so at most one of them fires for a
        // record.
        RuleFor(rl => rl.IdBandeiraRede == null && rl.IdLoja != null)
       .NotEqual(true)
       .WithErrorCode("200")
       .WithMessage("CrmPfj sem o campo IdBandeiraRede.");

        RuleFor(rl => rl.IdBandeiraRede == null && rl.IdLoja == null)
      .NotEqual(true)
      .WithErrorCode("200")
      .WithMessage("CrmPfj sem o campo IdBandeiraRede / Loja inexistente no UX.");
    }
}
