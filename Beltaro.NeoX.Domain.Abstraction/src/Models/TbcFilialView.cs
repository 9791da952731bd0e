namespace Beltaro.NeoX.Domain.Abstraction.Models;

/// <summary>
/// Branch code and name.
/// </summary>
public class TbcFilialView
{
    public string CodigoFilial { get; set; }
    public string NomeFilial { get; set; }
}
