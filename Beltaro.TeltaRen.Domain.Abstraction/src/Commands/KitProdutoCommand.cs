/*
 * Maps one kit record to database column names through Column attributes and to JSON keys through
 * JsonPropertyName. Renaming an attributed property therefore changes neither mapping.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class KitProdutoCommand
    {
        [Column("IdBeltaro")]
        [JsonPropertyName("idBeltaro")]
        public int IdBeltaro { get; set; }

        [Column("CorProduto")]
        [JsonPropertyName("corProduto")]
        public string CorProduto { get; set; }

        [Column("PRODUTO")]
        [JsonPropertyName("produto")]
        public string Produto { get; set; }

        [Column("DATA_PARA_TRANSFERENCIA")]
        [JsonPropertyName("dataParaTransferencia")]
        public DateTime? DataParaTransferencia { get; set; }

        [Column("LX_STATUS_REGISTRO")]
        [JsonPropertyName("lxStatusRegistro")]
        public decimal LxStatusRegistro { get; set; }

        /// <summary>
        /// Has no Column attribute, so no column name is declared for the list; in JSON it uses key
        /// produtoKit.
        /// </summary>
        [JsonPropertyName("produtoKit")]
        public List<Entity.ProdutoKit> ProdutoKit { get; set; }
    }
}
