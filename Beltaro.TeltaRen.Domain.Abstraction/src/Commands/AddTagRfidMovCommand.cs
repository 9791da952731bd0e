/*
 * Maps a JSON payload onto a tree of objects. The root AddTagRfidMovCommand holds TagRfidMovItems.
 * Each item holds optional TagRfidMovItemEpcs, one optional TagRfidMovRomaneios object (which
 * carries a TagRfidMovOperFinalidade and a TagRfidMovRomaneioAjuste) and optional
 * TagRfidMovAtendimentos. Every property carries a JsonPropertyName, so the wire keys, not the C#
 * names, fix the format, and several keys differ from their property names.
 */
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddTagRfidMovCommand
    {
        [JsonPropertyName("idPrdSkuEpc")]
        public int IdPrdSkuEpc { get; set; }

        [JsonPropertyName("idBeltaro")]
        public int IdBeltaro { get; set; }

        [JsonPropertyName("codFilial")]
        public string? CodFilial { get; set; }

        [JsonPropertyName("epc")]
        public string? Epc { get; set; }

        [JsonPropertyName("ean13")]
        public string? Ean13 { get; set; }

        [JsonPropertyName("inativo")]
        public bool Inativo { get; set; }

        [JsonPropertyName("dataAlteracao")]
        public DateTime? DataAlteracao { get; set; }

        [JsonPropertyName("ultimoTipoMov")]
        public string? UltimoTipoMov { get; set; }

        [JsonPropertyName("stkRomaneiosItems")]
        public List<TagRfidMovItem> TagRfidMovItems { get; set; }

        public class TagRfidMovItem
        {
            [JsonPropertyName("idStkRomaneioItem")]
            public int IdStkRomaneioItem { get; set; }

            [JsonPropertyName("stkRomaneioItemEpcs")]
            public List<TagRfidMovItemEpc>? TagRfidMovItemEpcs { get; set; }

            [JsonPropertyName("stkRomaneios")]
            public TagRfidMovRomaneio? TagRfidMovRomaneios { get; set; }

            [JsonPropertyName("ljvAtendimentoItems")]
            public List<TagRfidMovAtendimento>? TagRfidMovAtendimentos { get; set; }
        }

        public class TagRfidMovRomaneio
        {
            [JsonPropertyName("idStkRomaneio")]
            public long IdStkRomaneio { get; set; }

            [JsonPropertyName("dataStkMov")]
            public DateTime? DataStkMov { get; set; }

            [JsonPropertyName("lxStatusRomaneio")]
            public int StatusRomaneio { get; set; }

            [JsonPropertyName("lcfOperacaoFinalidades")]
            public TagRfidMovOperFinalidade? TagRfidMovOperFinalidades { get; set; }

            [JsonPropertyName("stkRomaneioAjus")]
            public TagRfidMovRomaneioAjuste? TagRfidMovRomaneioAjustes { get; set; }
        }

        public class TagRfidMovOperFinalidade
        {
            [JsonPropertyName("descOperacaoFinalidade")]
            public string DescOperacaoFinalidade { get; set; }
            [JsonPropertyName("idOperacaoFinalidade")]
            public int IdOperacaoFinalidade { get; set; }
        }

        public class TagRfidMovRomaneioAjuste
        {
            [JsonPropertyName("idStkRomaneio")]
            public long? IdStkRomaneio { get; set; }

            [JsonPropertyName("descInventario")]
            public string DescInventario { get; set; }
        }

        public class TagRfidMovItemEpc
        {
            [JsonPropertyName("idStkRomaneioItemEpc")]
            public int IdStkRomaneioItem { get; set; }

            [JsonPropertyName("idPrdSkuEpc")]
            public int IdPrdSkuEpc { get; set; }
        }
        public class TagRfidMovAtendimento
        {
            [JsonPropertyName("idAtendimento")]
            public long IdAtendimento { get; set; }
        }
    }
}
