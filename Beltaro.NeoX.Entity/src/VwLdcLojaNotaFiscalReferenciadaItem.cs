/*
 * Plain data holder for one referenced-invoice item row, with its keys, references and an entry
 * invoice item id, plus a navigation property to the matching LnfNotaFiscalItemEntrada object.
 */
namespace Beltaro.NeoX.Entity;

public class VwLdcLojaNotaFiscalReferenciadaItem
{
    /// <summary>
    /// The = null! initialisers only silence nullable warnings; these strings stay null until the
    /// object is populated.
    /// </summary>
    public string CodigoFilial { get; set; } = null!;

    public long NfNumero { get; set; }

    public string SerieNf { get; set; } = null!;

    public int ItemImpressao { get; set; }

    public int TipoOrigem { get; set; }

    public long IdAtedimentoDevolucao { get; set; }

    public string ChaveNfeRef { get; set; } = null!;

    public string ChaveacessoRef { get; set; } = null!;

    public string CodItemFiscal { get; set; } = null!;

    public long IdNotaFiscalItemEntrada { get; set; }

    public virtual LnfNotaFiscalItemEntrada LnfNotaFiscalItemEntrada { get; set; } = null!;
}
