/*
 * Pairs a cost centre with an optional branch code and name, a required accounting matrix code, an
 * optional matrix name and a link flag.
 */
namespace Beltaro.TeltaRen.Entity;

public partial class WCtbCentroCustoFilial
{
    public string CentroCusto { get; set; } = null!;

    public string? CodFilial { get; set; }

    public string? Filial { get; set; }

    public string CodMatrizContabil { get; set; } = null!;

    public string? MatrizContabil { get; set; }

    public bool? FilialVinculadaCc { get; set; }
}
