namespace Beltaro.NeoX.Domain.Abstraction.Models;

/// <summary>
/// Unit of measure name and symbol.
/// </summary>
public class TbcUnidadeMedidaView
{
    public string NomeUnidade { get; set; }
    public string SimboloUnidade { get; set; }
}
