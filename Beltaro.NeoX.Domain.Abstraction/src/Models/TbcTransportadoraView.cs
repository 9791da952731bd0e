namespace Beltaro.NeoX.Domain.Abstraction.Models;

/// <summary>
/// Carrier of an invoice with its person record.
/// </summary>
public class TbcTransportadoraView
{
    public string? CodigoTransportadora { get; set; }
    public string? NomeTransportadora { get; set; }
    public TbcPfjView? TbcPfj { get; set; }
}
