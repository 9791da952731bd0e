namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;

/// <summary>
/// One referenced-note item, with its branch, number, series and print position, the referenced
/// keys, the fiscal item code and the entry item id.
/// </summary>
public class LojaNotaFiscalReferenciadaItemView
{
    public string CodigoFilial { get; set; }

    public long NfNumero { get; set; }

    public string SerieNf { get; set; }

    public int ItemImpressao { get; set; }

    /// <summary>
    /// TipoOrigem is a plain int, so no set of allowed values is enforced here.
    /// </summary>
    public int TipoOrigem { get; set; }

    public long IdAtedimentoDevolucao { get; set; }


    public string ChaveNfeRef { get; set; }


    public string ChaveacessoRef { get; set; }


    public string CodItemFiscal { get; set; }

    public long IdNotaFiscalItemEntrada { get; set; }
}
