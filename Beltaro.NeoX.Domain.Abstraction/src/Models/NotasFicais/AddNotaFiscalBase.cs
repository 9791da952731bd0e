namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;

/// <summary>
/// Input for adding a nota fiscal from raw XML text, together with an order number, a store code
/// and a one-character operation type.
/// </summary>
public class AddNotaFiscalBase
{
    public string Xml { get; set; }
    public string NumeroPedido { get; set; }
    public string CodLoja { get; set; }
    public char TipoOperacao { get; set; }
}
