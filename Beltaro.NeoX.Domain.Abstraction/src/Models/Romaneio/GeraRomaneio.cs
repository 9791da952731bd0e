/*
 * Carries a posting request as plain mutable data: the header, a list of GeraRomaneioItem lines
 * and a list of error messages. Lines start as an empty list but can be replaced through the
 * setter, null included. Errors accumulate through AdicionarErro into a list created once with the
 * object, so it is never null and keeps every message in call order, duplicates too.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;

/// <summary>
/// Request to post an invoice to stock: the packing-list header taken from the invoice, its
/// items, and the order-settlement failures met while posting.
/// </summary>
public class GeraRomaneio
{
    public int IdGeraRomaneio { get; set; }
    public int IdBeltaro { get; set; }
    public int IdLojaRomaneio { get; set; }
    public string? CnpjFilialRomaneio { get; set; }
    public string? CpfCnpjTerceiro { get; set; }
    public string? CnpjTansportadora { get; set; }
    public DateTime DataRomaneio { get; set; }
    public DateTime DataStkMov { get; set; }
    public DateTime? DataEmissaoNf { get; set; }
    public long? ExIdNotaFiscalEntrada { get; set; }
    public long? ExIdNotaFiscalSaida { get; set; }
    public short IdDocumentoTipo { get; set; }
    public int IdOperacaoFinalidade { get; set; }
    public bool IndicaNfGera { get; set; }
    public short? LxStatusNfe { get; set; }
    public byte? LxModalidadeFrete { get; set; }
    public byte? LxTipoEmissao { get; set; }
    public short? LxIndicadorIntermediador { get; set; }
    public int? IdIntermediadorTransacaoOpl { get; set; }
    public string? NfDanfeChave { get; set; }
    public long? NfNumero { get; set; }
    public string? NfSerie { get; set; }
    public string? ObsNotaFiscal { get; set; }
    public decimal? ValorDespesa { get; set; }
    public decimal? ValorFrete { get; set; }
    public decimal? ValorSeguro { get; set; }
    public string? EspecieVolumes { get; set; }
    public string? MarcaVolumes { get; set; }
    public string? NumeroVolumes { get; set; }
    public decimal? QtdeVolumes { get; set; }
    public string? NrAvisoRecebto { get; set; }
    public string? PlacaVeiculo { get; set; }
    public string? UfPlacaVeiculo { get; set; }
    public string? LocalDespacho { get; set; }
    public string? LocalEmbarque { get; set; }
    public string? SiglaUfEmbarque { get; set; }
    public List<GeraRomaneioItem> GeraRomaneioItemLista { get; set; } = new();
    /// <summary>
    /// Has no setter, so the list instance cannot be swapped, though callers can still add or clear
    /// entries directly.
    /// </summary>
    public List<string> ObsLogErro { get; } = new();

    /// <summary>
    /// Records a failure that does not stop the posting.
    /// </summary>
    public void AdicionarErro(string erro)
    {
        // No check is made, so null or empty strings and repeated messages are all stored.
        ObsLogErro.Add(erro);
    }
}
