namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

/// <summary>
/// IdBeltaro is a plain int, so it reads as 0 when omitted.
/// </summary>
public class GetLojaCaixaTipoQuery
{
    public string TipoLancamentoCaixa { get; set; }

    public int IdBeltaro { get; set; }
}
