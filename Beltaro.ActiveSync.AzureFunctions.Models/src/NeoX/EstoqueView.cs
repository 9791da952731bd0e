/*
 * Models romaneio documents, their items, the EPC rows read against them, and the SKU and article
 * data behind those tags. The types point at each other in both directions: an item refers back to
 * its romaneio through StkRomaneios, a romaneio lists its EPC rows, and PrdSkuEpcView lists the
 * items that moved it, so a graph filled both ways contains cycles. Rows are also tied together by
 * ids such as IdStkRomaneioItem and IdPrdSkuEpc.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class StkRomaneioView
    {
        public long IdStkRomaneioItem { get; set; }
        public DateTime? DataStkMov { get; set; }
        /// <summary>
        /// Raw status code held as an int, unlike StkRomaneioNfView.LxStatusRomaneio, which carries
        /// the code-and-description wrapper.
        /// </summary>
        public int LxStatusRomaneio { get; set; }
        public long IdStkRomaneio { get; set; }
        public List<StkRomaneioItemEpcView>? StkRomaneioItemEpcs { get; set; }
        public LcfOperacaoFinalidadeView? LcfOperacaoFinalidades { get; set; }
        public StkRomaneioAjusteView? StkRomaneioAjustes { get; set; }
    }

    public class StkRomaneioItemView
    {
        public long IdStkRomaneioItem { get; set; }
        public StkRomaneioView? StkRomaneios { get; set; }
        public List<StkRomaneioItemEpcView>? StkRomaneioItemEpcs { get; set; }
        public List<LjvAtendimentoItemView>? LjvAtendimentoItems { get; set; }
    }

    public class StkRomaneioNfView
    {
        public LxTipoEmissao? LxTipoEmissao { get; set; }
        public LxStatusRomaneio? LxStatusRomaneio { get; set; }
        public LnfNotaFiscalEntradaView? LnfNotaFiscalEntrada { get; set; }
        public LnfNotaFiscalSaidaView? LnfNotaFiscalSaida { get; set; }
        public int IdBeltaro { get; set; }
    }

    public class LxStatusRomaneio
    {
        public StatusRomaneio Codigo { get; set; }
        public string? Descricao { get; set; }
    }

    public class StkRomaneioAjusteView
    {
        public long IdStkRomaneio { get; set; }
        public string? DescInventario { get; set; }
    }

    public class StkRomaneioItemEpcView
    {
        public long IdStkRomaneioItemEpc { get; set; }
        public int IdBeltaro { get; set; }
        public long IdStkRomaneioItem { get; set; }
        /// <summary>
        /// This is a long, while PrdSkuEpcView.IdPrdSkuEpc is an int, so comparing the two widens
        /// the int to long.
        /// </summary>
        public long IdPrdSkuEpc { get; set; }
    }

    public class PrdSkuEpcView
    {
        public int IdPrdSkuEpc { get; set; }
        public int IdBeltaro { get; set; }
        public string? CodFilial { get; set; }
        public string? Epc { get; set; }
        public string? Ean13 { get; set; }
        /// <summary>
        /// Non-nullable bool, so an absent value reads as false, the same as an explicit false.
        /// </summary>
        public bool Inativo { get; set; }
        public DateTime? DataAlteracao { get; set; }
        public string? UltimoTipoMov { get; set; }
        public List<StkRomaneioItemView>? StkRomaneioItems { get; set; }
    }

    public class PrdSkuProdutoView
    {
        public int IdSku { get; set; }
        public string? CodSku { get; set; }
        public string? DescSku { get; set; }
        public decimal? PesoBruto { get; set; }
        public List<PrdSkuCodigoBarraView>? PrdSkuCodigoBarras { get; set; }
        public LcfFinalidadeView? LcfFinalidade { get; set; }
        public PrdArtigoView? PrdArtigo { get; set; }
    }

    public class PrdSkuCodigoBarraView
    {
        public string? CodigoBarra { get; set; }
    }

    public class PrdArtigoView
    {
        public int IdArtigo { get; set; }
        public string? CodArtigo { get; set; }
        public string? DescArtigo { get; set; }
        /// <summary>
        /// Declared without ? and without an initializer, so it holds null until a caller or
        /// deserializer assigns it.
        /// </summary>
        public SittrbView Sittrb { get; set; }
    }
    
    public class PrdSkuFornecedorNfView
    {
        public string? CodigoBarra { get; set; }
        public string? RefFornecedor { get; set; }
        public string? SimboloUnidade { get; set; }
        /// <summary>
        /// Stored apart from IndicaConversaoUnidade, so a factor can be present while that flag is
        /// false, and the other way round.
        /// </summary>
        public decimal? FatorConversaoFornecedor { get; set; }
        public bool IndicaConversaoUnidade { get; set; }
        public bool IndicaDeParaSkuFornecedor { get; set; }
    }
}
