/*
 * Checks that a RepositorioNfeXml has a ChaveNfe, a DataCarga, a NaturezaOperacaoCodigo and a
 * TipoEntradaSaida before it is accepted.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;

namespace Beltaro.TeltaRen.Domain.Validators;

public class RepositorioNfeXmlValidator : AbstractValidator<RepositorioNfeXml>
{
    private readonly TeltaRenContext db;

    /// <summary>
    /// Chaining to the parameterless constructor registers the rules for both ways of building the
    /// validator.
    /// </summary>
    public RepositorioNfeXmlValidator(TeltaRenContext db) : this()
    {
        this.db = db;
    }

    public RepositorioNfeXmlValidator()
    {
        RuleFor(x => x.ChaveNfe).NotEmpty();
        // NotEqual(default(DateTime)) rejects DateTime.MinValue, the value a DateTime field keeps
        // when it was never set.
        RuleFor(x => x.DataCarga).NotEqual(default(DateTime));
        RuleFor(x => x.NaturezaOperacaoCodigo).NotEmpty();
        RuleFor(x => x.TipoEntradaSaida).NotEmpty().WithMessage("Tipo de Entrada / Saida para a Operação Finalidade idOperacaoFinalidade, favor efeturar o cadastro de de-para na tala 300130 no ERP");
    }
}
