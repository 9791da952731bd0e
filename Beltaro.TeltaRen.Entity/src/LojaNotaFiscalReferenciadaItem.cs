/*
 * Holds the keys of referenced documents for one invoice line. Unlike the other line records,
 * SubItemTamanho is a byte here, and no navigation property is declared.
 */
namespace Beltaro.TeltaRen.Entity;

public partial class LojaNotaFiscalReferenciadaItem
{
    public string CodigoFilial { get; set; } = null!;

    public string NfNumero { get; set; } = null!;

    public string SerieNf { get; set; } = null!;

    public string ItemImpressao { get; set; } = null!;

    public byte SubItemTamanho { get; set; }

    public byte? TipoOrigem { get; set; }

    public string? ChaveNfeRef { get; set; }

    public string? ChaveacessoRef { get; set; }
}
