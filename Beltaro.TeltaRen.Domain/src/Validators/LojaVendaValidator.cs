/*
 * Requires LancamentoCaixa and CodigoFilial to be non-empty on a LojaVendaPgto.
 */
using FluentValidation;
using FluentValidation.Validators;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using System.ComponentModel.DataAnnotations;

namespace Beltaro.TeltaRen.Domain.Validators;
public class LojaVendaValidator : AbstractValidator<LojaVendaPgto>
{

    private readonly TeltaRenContext db;

    /// <summary>
    /// This constructor chains to the parameterless one, so the same rules are registered whichever
    /// constructor builds the validator.
    /// </summary>
    public LojaVendaValidator(TeltaRenContext db) : this()
    {
        this.db = db;
    }

    public LojaVendaValidator()
    {
        RuleFor(x => x.LancamentoCaixa).NotEmpty();
        RuleFor(x => x.CodigoFilial).NotEmpty().WithMessage("Campo codigo filial legado em branco CodigoFilialLegado");
    }
}
