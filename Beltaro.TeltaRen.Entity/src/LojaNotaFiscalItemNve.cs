/*
 * Stores one NVE code for an invoice line: the line's five shared fields, the Nve string and a
 * link back to LojaNotaFiscalItem.
 */
namespace Beltaro.TeltaRen.Entity;

public partial class LojaNotaFiscalItemNve
{
    public string CodigoFilial { get; set; } = null!;

    public string NfNumero { get; set; } = null!;

    public string SerieNf { get; set; } = null!;

    public string ItemImpressao { get; set; } = null!;

    public int SubItemTamanho { get; set; }

    public string Nve { get; set; } = null!;

    public virtual LojaNotaFiscalItem LojaNotaFiscalItem { get; set; } = null!;
}
