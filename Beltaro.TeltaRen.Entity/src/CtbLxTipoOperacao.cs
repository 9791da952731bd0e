/*
 * Lookup row for an int CtbTipoOperacao code, the type that CtbExcecaoImposto and
 * CtbLxCaracteristicaCfop store, with a description, IndicaEntradaSaida and flags.
 */
namespace Beltaro.TeltaRen.Entity;

public class CtbLxTipoOperacao
{
    public int CtbTipoOperacao { get; set; }

    public string DescTipoOperacao { get; set; } = null!;

    public bool GeraFinanceiro { get; set; }

    public string IndicaEntradaSaida { get; set; } = null!;

    public string TipoOperacao { get; set; } = null!;

    public bool Inativo { get; set; }
}
