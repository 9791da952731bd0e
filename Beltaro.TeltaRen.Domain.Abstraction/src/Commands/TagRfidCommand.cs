/*
 * Describes one RFID tag record that serves both as a database row and as a JSON payload. Each
 * property carries a Column name and a camelCase JSON name.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands;

public class TagRfidCommand
{
    [Column("Epc"),JsonPropertyName("epc")]
    public string? Epc { get; set; }
    [Column("IdEpc"),JsonPropertyName("idEpc")]
    public int IdEpc { get; set; }
    [Column("Produto"),JsonPropertyName("produto")]
    public string? Produto { get; set; }
    [Column("CorProduto"),JsonPropertyName("corProduto")]
    public string? CorProduto { get; set; }
    /// <summary>
    /// Size is a non-nullable int, so a missing size reads as 0.
    /// </summary>
    [Column("Tamanho"),JsonPropertyName("tamanho")]    
    public int Tamanho { get; set; }
    [Column("Material"),JsonPropertyName("material")]
    public string? Material { get; set; }
    [Column("CorMaterial"),JsonPropertyName("corMaterial")]
    public string? CorMaterial { get; set; }
    [Column("Ean13"),JsonPropertyName("ean13")]
    public string? Ean13 { get; set; }
    /// <summary>
    /// A long, so serial numbers beyond the int range still fit.
    /// </summary>
    [Column("Serial"),JsonPropertyName("serial")]
    public long Serial { get; set; }
    /// <summary>
    /// Nullable, so a tag with no recorded update keeps null instead of DateTime.MinValue.
    /// </summary>
    [Column("Atualizacao"),JsonPropertyName("atualizacao")]
    public DateTime? Atualizacao { get; set; }
    [Column("CodFilial"),JsonPropertyName("codFilial")]
    public string? CodFilial { get; set; }
    [Column("UltimoTipoMov"),JsonPropertyName("ultimoTipoMov")]
    public string? UltimoTipoMov { get; set; }
    /// <summary>
    /// Defaults to false, so a tag counts as active unless the value is set.
    /// </summary>
    [Column("Inativo"),JsonPropertyName("inativo")]
    public bool Inativo { get; set; }
}
