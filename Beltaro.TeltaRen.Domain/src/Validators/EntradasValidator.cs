/*
 * Validates an incoming Entradas invoice record. It checks the required identifiers, valid
 * emission and receipt dates, a status accepted by NotasFiscaisUteis.StatusNfeValido, fields that
 * depend on the status, and non-negative totals. Most rules attach a numeric error code alongside
 * the message.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Utils.Funcoes;

namespace Beltaro.TeltaRen.Domain.Validators
{
    public class EntradasValidator : AbstractValidator<Entradas>
    {
        public EntradasValidator() 
        {
            // This setting applies to this validator only. It stops at its first failing rule.
            ClassLevelCascadeMode = CascadeMode.Stop;

            RuleFor(x => x.SerieNfEntrada).NotEmpty().WithErrorCode("150").WithMessage("Serie Nf Entrada e obrigatoria");
            RuleFor(x => x.NfEntrada).NotEmpty().WithErrorCode("200").WithMessage("Nf Entrada e obrigatoria");
            RuleFor(x => x.Filial).NotEmpty().WithErrorCode("250").WithMessage("Filial e obrigatoria");
            RuleFor(x => x.Natureza).NotEmpty().WithErrorCode("300").WithMessage("Natureza e obrigatoria");
            RuleFor(x => x.Emissao.Date).GreaterThan(x => DateTime.MinValue).WithErrorCode("350").WithMessage("Informar uma Emissao valida");
            // Both date rules share error code 350, and a default DateTime has the date MinValue,
            // so it fails.
            RuleFor(x => x.Recebimento.Date).GreaterThan(x => DateTime.MinValue).WithErrorCode("350").WithMessage("Informar um Recebimento valido");
            RuleFor(x => x.StatusNfe).NotNull().NotEmpty().Must(NotasFiscaisUteis.StatusNfeValido).WithErrorCode("400").WithMessage("Informar um status de nfe valido");
            // These whole-record rules compare StatusNfe with NfeStatusEnum values: Autorizado and
            // Cancelada need ChaveNfe, and Inutilizada needs ProtocoloCancelamentoNfe. Unlike the
            // field rules, they set no error code.
            RuleFor(x => x).Custom((lnf, context) =>
            {
                if (lnf.StatusNfe == (int)NfeStatusEnum.Autorizado && string.IsNullOrEmpty(lnf.ChaveNfe))
                {
                    context.AddFailure("Para notas Autorizadas, obrigatorio informar Chave NFe");
                }
            });
            RuleFor(x => x).Custom((lnf, context) =>
            {
                if (lnf.StatusNfe == (int)NfeStatusEnum.Cancelada && string.IsNullOrEmpty(lnf.ChaveNfe))
                {
                    context.AddFailure("Para notas Canceladas, obrigatorio informar Chave NFe");
                }
            });
            RuleFor(x => x).Custom((lnf, context) =>
            {
                if (lnf.StatusNfe == (int)NfeStatusEnum.Inutilizada && string.IsNullOrEmpty(lnf.ProtocoloCancelamentoNfe))
                {
                    context.AddFailure("Para notas Inutilizadas, obrigatorio informar Protocolo de Cancelamento");
                }
            });
            // The rule validates the result of the comparison: a QtdeTotal of -1 gives true and
            // fails, while 0 or more gives false and passes.
            RuleFor(x => x.QtdeTotal < 0).Equal(false)
                .WithErrorCode("500").WithMessage("Informar uma quantidade total maior que 0");

            // ValorTotal gets the same check under code 600.
            RuleFor(x => x.ValorTotal < 0).Equal(false)
              .WithErrorCode("600").WithMessage("Informar um valor total maior que 0");
        }
    }
}
