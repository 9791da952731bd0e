/*
 * Plain data holder pairing a returned sale item with its origin sale item, with return fields
 * first, origin fields after, and a navigation to LjvAtendimentoItem.
 */
namespace Beltaro.NeoX.Entity;

public class VwLdcLojaVendaTrocaOrigem
{
    public string CodLojaDevolucao { get; set; } = null!;

    public long IdAtedimentoDevolucao { get; set; }

    public DateTime DataDevolucao { get; set; }

    public long ItemDevolucao { get; set; }

    public short SeqItemDevolucao { get; set; }

    /// <summary>
    /// Origin store code and origin item sequence are nullable, so code reading them must handle
    /// missing origin data.
    /// </summary>
    public string? CodLojaOrigem { get; set; }

    public long IdAtendimentoOrigem { get; set; }

    public DateTime DataAtendimentoOrigem { get; set; }

    public short? SeqItemOrigem { get; set; }

    public virtual LjvAtendimentoItem LjvAtendimentoItem { get; set; } = null!;
}
