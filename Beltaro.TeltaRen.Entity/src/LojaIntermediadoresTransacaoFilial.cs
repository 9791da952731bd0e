/*
 * Joins one intermediary to one filial through IdIntermediador and CodFilial, adds Idcadinttran
 * and a nullable Inativo, and exposes both ends as required navigations.
 */
namespace Beltaro.TeltaRen.Entity;

public partial class LojaIntermediadoresTransacaoFilial
{
    public int IdIntermediador { get; set; }

    public string CodFilial { get; set; } = null!;

    public string? Idcadinttran { get; set; }

    public bool? Inativo { get; set; }

    public virtual Filial CodFilialNavigation { get; set; } = null!;

    public virtual LojaIntermediadoresTransacao IdIntermediadorNavigation { get; set; } = null!;
}
