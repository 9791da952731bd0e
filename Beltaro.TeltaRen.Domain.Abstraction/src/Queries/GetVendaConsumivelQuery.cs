/*
 * Filters consumable sales by order, customer, branch and an emission date range. It implements
 * IValidatableObject, so data-annotation validation checks the date range. Pedido, Cliente and
 * Filial are not checked here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetVendaConsumivelQuery : BaseQuery, IValidatableObject
{
    public string Pedido { get; set; }
    public DateTime? EmissaoInicial { get; set; }
    public DateTime? EmissaoFinal { get; set; }
    public string Cliente { get; set; }
    public string Filial { get; set; }

    /// <summary>
    /// The date range must have both ends or neither, and the end may not precede the start. The
    /// three checks exclude each other, so at most one error is yielded. For example, a start
    /// without an end fails on EmissaoFinal, and an end one day before the start also fails on
    /// EmissaoFinal. Equal dates pass.
    /// </summary>
    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        if (EmissaoInicial != null && EmissaoFinal == null)
            yield return new ValidationResult("O campo 'EmissaoFinal' deve ser informado quando 'EmissaoInicial' tiver valor.", new[] { nameof(EmissaoFinal) });
        if (EmissaoInicial == null && EmissaoFinal != null)
            yield return new ValidationResult("O campo 'EmissaoInicial' deve ser informado quando 'EmissaoFinal' tiver valor.", new[] { nameof(EmissaoInicial) });
        if (EmissaoInicial != null && EmissaoFinal != null)
        {
            if (EmissaoFinal < EmissaoInicial)
                yield return new ValidationResult("'EmissaoFinal' deve ser maior ou igual a 'EmissaoInicial'.", new[] { nameof(EmissaoFinal) });
        }
    }
}
