/*
 * Holds one NF-e repository row with its ChaveNfe, content strings and header fields, plus a list
 * of RepositorioNfeXmlFatores rows created empty.
 */
#nullable disable
namespace Beltaro.TeltaRen.Entity;

public class RepositorioNfeXml
{
    public int? IdRepositorio { get; set; }
    public string ChaveNfe { get; set; }
    public string ConteudoNfe { get; set; }
    public string NaturezaOperacaoCodigo { get; set; }
    public string TipoEntradaSaida { get; set; }
    public string NfEntrada { get; set; }
    public string SerieNfEntrada { get; set; }
    public string NomeClifor { get; set; }
    public string Filial { get; set; }
    public byte TpStatus { get; set; }
    public string CodEmissor { get; set; }
    public string CodDestinatario { get; set; }
    /// <summary>
    /// Non-nullable, so an unset value reads as DateTime.MinValue rather than null.
    /// </summary>
    public DateTime DataEntradaSaida { get; set; }
    /// <summary>
    /// Set to the local clock time when the object is constructed; any later assignment replaces
    /// it.
    /// </summary>
    public DateTime DataCarga { get; set; } = DateTime.Now;
    public string TipoConteudo { get; set; }
    public string CondicaoPgto { get; set; }
    public string ConteudoJson { get; set; }

    public string InfoPgto { get; set; }
    /// <summary>
    /// A List rather than a HashSet, so items keep insertion order and the same instance can appear
    /// twice.
    /// </summary>
    public virtual ICollection<RepositorioNfeXmlFatores> RepositorioNfeXmlFatores { get; set; } = new List<RepositorioNfeXmlFatores>();
}
