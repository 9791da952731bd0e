/*
 * Validates a LojaNotaFiscal before it is accepted, using FluentValidation rules declared in the
 * constructor. The rules run in the order they are declared: the NFe status checks come first,
 * then non-negative totals, then the required fields. Because the class-level cascade is set to
 * stop, a failing rule keeps the later rules from running, so the order decides which single
 * failure is reported. StatusNfeValid is the predicate behind the first rule.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Domain.Validators
{
    public class LojaNotaFiscalValidator: AbstractValidator<LojaNotaFiscal>
    {
        public LojaNotaFiscalValidator(ILojasVarejoQuery lojaQuery)
        {
            // This setting applies to this validator only; within a rule chain it does not apply,
            // only across rules of this class.
            ClassLevelCascadeMode = CascadeMode.Stop;

            // A null status fails NotNull. A value that is not one of the statuses accepted by
            // StatusNfeValid fails Must and gets the "Status Nfe válido" message.
            RuleFor(x => x.StatusNfe)
                .NotNull().NotEmpty().Must(StatusNfeValid).WithMessage("Informe um Status Nfe válido");

            // Casting to int? means a null status compares unequal, so this check only acts on
            // authorised notes. Such a note fails when its authorisation protocol is null or empty
            // or its authorisation date has no value.
            RuleFor(x => x).Custom((lnf, context) =>
            {
                if ((int?)lnf.StatusNfe == (int)Enumeradores.NotaFiscalStatusNfe.Autorizada)
                {
                    if (string.IsNullOrEmpty(lnf.ProtocoloAutorizacaoNfe) || !lnf.DataAutorizacaoNfe.HasValue)
                    {
                        context.AddFailure("Para notas Autorizadas, obrigatório informar Chave NFe, Data Autorização e Protocolo de Autorização");
                    }
                }
            });

            // For cancelled notes, the same pattern applies to the cancellation protocol and the
            // cancellation date. Notes with any other status pass this rule.
            RuleFor(x => x).Custom((lnf, context) =>
            {
                if ((int?)lnf.StatusNfe == (int)Enumeradores.NotaFiscalStatusNfe.Cancelada)
                {
                    if (string.IsNullOrEmpty(lnf.ProtocoloCancelamentoNfe) || !lnf.DataCancelamento.HasValue)
                    {
                        context.AddFailure("Para notas Canceladas, obrigatório informar Chave NFe, Data do Cancelamento e Protocolo de Cancelamento");
                    }
                }
            });

            // For inutilised notes, only the cancellation protocol is required. The cancellation
            // date is not checked here, unlike the cancelled-note rule above.
            RuleFor(x => x).Custom((lnf, context) =>
            {
                if ((int?)lnf.StatusNfe == (int)Enumeradores.NotaFiscalStatusNfe.Inutilizada
                    && string.IsNullOrEmpty(lnf.ProtocoloCancelamentoNfe))
                {
                    context.AddFailure("Para notas Inutilizadas, obrigatório informar Chave NFe, Data do Cancelamento e Protocolo de Cancelamento");
                }
            });

            // Each rule validates a projected boolean rather than the number itself. A negative
            // value makes the projection true and fails Equal(false), while zero passes. For
            // example, QtdeTotal of -1 gives true and the rule fails; 0 gives false and it passes.
            RuleFor(x => x.QtdeTotal < 0).Equal(false).WithMessage("Informe uma quantidade válida");
            RuleFor(x => x.ValorTotal < 0).Equal(false).WithMessage("Informe um valor válido");
            RuleFor(x => x.ValorTotalItens < 0).Equal(false).WithMessage("Informe um valor válido");
            // Each required property is checked with NotNull alone, so empty strings or zero
            // values still pass. Every failure carries the error code "400" alongside its message.
            RuleFor(x => x.CodigoFilial).NotNull().WithMessage("Propriedade CodigoFilial é obrigatória").WithErrorCode("400");
            RuleFor(x => x.NfNumero).NotNull().WithMessage("Propriedade NfNumero é obrigatória").WithErrorCode("400");
            RuleFor(x => x.SerieNf).NotNull().WithMessage("Propriedade SerieNf é obrigatória").WithErrorCode("400");
            RuleFor(x => x.NaturezaOperacaoCodigo).NotNull().WithMessage("Propriedade NaturezaOperacaoCodigo é obrigatória").WithErrorCode("400");
            RuleFor(x => x.Recebimento).NotNull().WithMessage("Propriedade Recebimento é obrigatória").WithErrorCode("400");
            RuleFor(x => x.FreteAPagar).NotNull().WithMessage("Propriedade FreteAPagar é obrigatória").WithErrorCode("400");
            RuleFor(x => x.NotaImpressa).NotNull().WithMessage("Propriedade NotaImpressa é obrigatória").WithErrorCode("400");
            RuleFor(x => x.TranspRazaoSocial).NotNull().WithMessage("Propriedade TranspRazaoSocial é obrigatória").WithErrorCode("400");
            RuleFor(x => x.IndicaConsumidorFinal).NotNull().WithMessage("Propriedade IndicaConsumidorFinal é obrigatória").WithErrorCode("400");
            RuleFor(x => x.ValorImpostoAgregar).NotNull().WithMessage("Propriedade ValorImpostoAgregar é obrigatória").WithErrorCode("400");
            RuleFor(x => x.NotaCancelada).NotNull().WithMessage("Propriedade NotaCancelada é obrigatória").WithErrorCode("400");
            RuleFor(x => x.QtdeCancelada).NotNull().WithMessage("Propriedade QtdeCancelada é obrigatória").WithErrorCode("400");
            RuleFor(x => x.TipoOrigem).NotNull().WithMessage("Propriedade TipoOrigem é obrigatória").WithErrorCode("400");
            RuleFor(x => x.GerarAutomatico).NotNull().WithMessage("Propriedade GerarAutomatico é obrigatória").WithErrorCode("400");
            RuleFor(x => x.Priorizacao).NotNull().WithMessage("Propriedade Priorizacao é obrigatória").WithErrorCode("400");
            RuleFor(x => x.TranspPfPj).NotNull().WithMessage("Propriedade TranspPfPj é obrigatória").WithErrorCode("400");
            RuleFor(x => x.IndicaPresencaComprador).NotNull().WithMessage("Propriedade IndicaPresencaComprador é obrigatória").WithErrorCode("400");
            RuleFor(x => x.UtcDataSaida).NotNull().WithMessage("Propriedade UtcDataSaida é obrigatória").WithErrorCode("400");
            RuleFor(x => x.UtcEmissao).NotNull().WithMessage("Propriedade UtcEmissao é obrigatória").WithErrorCode("400");
            RuleFor(x => x.UtcDataAutorizacaoNfe).NotNull().WithMessage("Propriedade UtcDataAutorizacaoNfe é obrigatória").WithErrorCode("400");
        }

        /// <summary>
        /// Returns true only when the status equals one of the twelve listed NotaFiscalStatusNfe
        /// values, comparing through int? casts. A null status makes every lifted comparison false,
        /// so the method returns false. Any number not in the list, such as a value outside the
        /// enumeration, also returns false.
        /// </summary>
        private bool StatusNfeValid(short? StatusNfe)
        {
            if ((int?)StatusNfe == (int)Enumeradores.NotaFiscalStatusNfe.NaoIniciado ||
                (int?)StatusNfe == (int)Enumeradores.NotaFiscalStatusNfe.Aguardando ||
                (int?)StatusNfe == (int)Enumeradores.NotaFiscalStatusNfe.Exportando ||
                (int?)StatusNfe == (int)Enumeradores.NotaFiscalStatusNfe.Exportada ||
                (int?)StatusNfe == (int)Enumeradores.NotaFiscalStatusNfe.Autorizada ||
                (int?)StatusNfe == (int)Enumeradores.NotaFiscalStatusNfe.DenegadaPorIrregularidade ||
                (int?)StatusNfe == (int)Enumeradores.NotaFiscalStatusNfe.Cancelamento ||
                (int?)StatusNfe == (int)Enumeradores.NotaFiscalStatusNfe.Cancelada ||
                (int?)StatusNfe == (int)Enumeradores.NotaFiscalStatusNfe.CanceladaDenegada ||
                (int?)StatusNfe == (int)Enumeradores.NotaFiscalStatusNfe.CanceladaAutorizada ||
                (int?)StatusNfe == (int)Enumeradores.NotaFiscalStatusNfe.CanceladaDentroDoPrazoEvento ||
                (int?)StatusNfe == (int)Enumeradores.NotaFiscalStatusNfe.Inutilizada
                )
            {
                return true;
            }
            return false;
        }

    }
}
