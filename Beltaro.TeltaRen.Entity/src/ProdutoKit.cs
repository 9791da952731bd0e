/*
 * Holds one row pairing a Kit value with a product, colour, position, quantity and grade; each
 * Column attribute gives the upper-case column name and each JsonPropertyName the camelCase key
 * that System.Text.Json reads and writes.
 */
#nullable disable
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
namespace Beltaro.TeltaRen.Entity;

public class ProdutoKit
{
    [Column("KIT")]
    [JsonPropertyName("kit")]
    public string Kit { get; set; }
    [Column("PRODUTO")]
    [JsonPropertyName("produto")]
    public string Produto { get; set; }
    [Column("COR_PRODUTO")]
    [JsonPropertyName("corProduto")]
    public string CorProduto { get; set; }
    [Column("POSICAO")]
    [JsonPropertyName("posicao")]
    public int Posicao { get; set; }
    [Column("QUANTIDADE")]
    [JsonPropertyName("quantidade")]
    public int Quantidade { get; set; }
    [Column("GRADE")]
    [JsonPropertyName("grade")]
    public string Grade { get; set; }
}
