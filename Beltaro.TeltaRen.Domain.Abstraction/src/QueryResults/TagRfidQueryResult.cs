/*
 * Describes one RFID tag row on top of RedeLojasBase. Each property carries two names: a
 * ColumnAttribute with the PascalCase source column and a JsonPropertyName with the camelCase key
 * used by System.Text.Json. A rename must keep both strings, because the database side and the
 * JSON side are matched independently.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class TagRfidQueryResult : RedeLojasBase
    {
        [Column("Epc")] [JsonPropertyName("epc")]
        public string Epc { get; set; }

        [Column("IdEpc")] [JsonPropertyName("idEpc")]
        public int IdEpc { get; set; }

        [Column("Produto")] [JsonPropertyName("produto")]
        public string Produto { get; set; }

        [Column("CorProduto")] [JsonPropertyName("corProduto")]
        public string CorProduto { get; set; }

        /// <summary>
        /// Tamanho is an int here, whereas ProdutoFotosResult and
        /// WProdutosTamanhosVerticalQueryResult hold Tamanho as a string, so values passed between
        /// them need conversion.
        /// </summary>
        [Column("Tamanho")] [JsonPropertyName("tamanho")]
        public int Tamanho { get; set; }

        [Column("Material")] [JsonPropertyName("material")]
        public string Material { get; set; }

        [Column("CorMaterial")] [JsonPropertyName("corMaterial")]
        public string CorMaterial { get; set; }

        [Column("Ean13")] [JsonPropertyName("ean13")]
        public string Ean13 { get; set; }

        [Column("Serial")] [JsonPropertyName("serial")]
        public long Serial { get; set; }

        /// <summary>
        /// Atualizacao is the only nullable member, so a missing date stays null. Serial, IdEpc and
        /// Inativo read 0 or false when absent.
        /// </summary>
        [Column("Atualizacao")] [JsonPropertyName("atualizacao")]
        public DateTime? Atualizacao { get; set; }

        [Column("CodFilial")] [JsonPropertyName("codFilial")]
        public string CodFilial { get; set; }

        [Column("UltimoTipoMov")] [JsonPropertyName("ultimoTipoMov")]
        public string UltimoTipoMov { get; set; }

        [Column("Inativo")] [JsonPropertyName("inativo")]
        public bool Inativo { get; set; }
    }
}
