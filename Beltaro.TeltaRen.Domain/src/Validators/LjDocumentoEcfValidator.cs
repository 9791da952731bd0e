/*
 * Caps the length of each listed text field of an LjDocumentoEcf and requires an emission date.
 * All rules are declared once in the constructor and apply to every Validate call on the instance.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;

namespace Beltaro.TeltaRen.Domain.Validators;

public class LjDocumentoEcfValidator : AbstractValidator<LjDocumentoEcf>
{
    private readonly TeltaRenContext db;

    public LjDocumentoEcfValidator(TeltaRenContext db)
    {
        this.db = db;

        // MaximumLength counts characters and lets null through, so these rules limit size but
        // never make a field required.
        RuleFor(x => x.CodigoFilial).MaximumLength(6);
        RuleFor(x => x.IdEquipamento).MaximumLength(20);
        RuleFor(x => x.DenominacaoDocumento).MaximumLength(2);
        RuleFor(x => x.ChaveCfe).MaximumLength(20);
        RuleFor(x => x.CnpjArredondar).MaximumLength(14);
        RuleFor(x => x.CnpjCredenciadora).MaximumLength(14);
        RuleFor(x => x.CpfCnpjCliente).MaximumLength(14);
        RuleFor(x => x.Marca).MaximumLength(20);
        RuleFor(x => x.MfAdicional).MaximumLength(1);
        RuleFor(x => x.Modelo).MaximumLength(20);
        RuleFor(x => x.NomeCliente).MaximumLength(40);
        RuleFor(x => x.OrdemDescAcresc).MaximumLength(1);
        RuleFor(x => x.TipoDescontoSubtotal).MaximumLength(1);
        RuleFor(x => x.TipoEcf).MaximumLength(7);
        RuleFor(x => x.Titulo).MaximumLength(7);
        // Only the date part is compared, so any value on 0001-01-01, such as an unset DateTime,
        // fails; any later day passes whatever its time.
        RuleFor(x => x.DataHoraEmissao.Date).GreaterThan(x => DateTime.MinValue).WithMessage("Informe uma DataHoraEmissao valida");
    }
}
