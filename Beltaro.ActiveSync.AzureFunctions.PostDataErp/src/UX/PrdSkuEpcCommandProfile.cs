/*
 * Converts the view-model graph of an EPC-tagged SKU into the matching command graph through
 * AutoMapper. The top map turns each SKU view into an add command and pulls in its stock-slip
 * items. Each item's map carries its slips, item EPCs and service items, and each slip carries its
 * operation purposes and adjustments. Purpose descriptions are not copied but reduced to a
 * category code by keyword matching in a static helper. AutoMapper resolves the nested collections
 * through the other maps in this profile, so each element type below needs its own map.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.UX;

public class PrdSkuEpcCommandProfile : Profile
{
    public PrdSkuEpcCommandProfile()
    {
        // All maps are declared while the profile is constructed, because AutoMapper reads a
        // profile's maps when it is added to a mapper configuration.
        PrdSkuEpcCommandViewMap();
    }
    private void PrdSkuEpcCommandViewMap()
    {
        // The destination StkRomaneiosItems is named differently from the source StkRomaneioItems,
        // so only this explicit MapFrom links them. The other members share names and would also
        // match by convention.
        CreateMap<PrdSkuEpcView, AddPrdSkuEpcCommand>()
           .ForMember(d => d.IdPrdSkuEpc, opt => opt.MapFrom(s => s.IdPrdSkuEpc))
           .ForMember(d => d.IdBeltaro, opt => opt.MapFrom(s => s.IdBeltaro))
           .ForMember(d => d.CodFilial, opt => opt.MapFrom(s => s.CodFilial))
           .ForMember(d => d.Epc, opt => opt.MapFrom(s => s.Epc))
           .ForMember(d => d.Ean13, opt => opt.MapFrom(s => s.Ean13))
           .ForMember(d => d.Inativo, opt => opt.MapFrom(s => s.Inativo))
           .ForMember(d => d.DataAlteracao, opt => opt.MapFrom(s => s.DataAlteracao))
           .ForMember(d => d.UltimoTipoMov, opt => opt.MapFrom(s => s.UltimoTipoMov))
           .ForMember(d => d.StkRomaneiosItems, opt => opt.MapFrom(s => s.StkRomaneioItems))
           ;

        CreateMap<StkRomaneioItemView, StkRomaneioItemCommand>()
            .ForMember(d => d.IdStkRomaneioItem, opt => opt.MapFrom(s => s.IdStkRomaneioItem))
            .ForMember(d => d.StkRomaneios, opt => opt.MapFrom(s => s.StkRomaneios))
            .ForMember(d => d.StkRomaneioItemEpcs, opt => opt.MapFrom(s => s.StkRomaneioItemEpcs))
            .ForMember(d => d.LjvAtendimentoItems, opt => opt.MapFrom(s => s.LjvAtendimentoItems))
            ;

        // StkRomaneioAjus differs in name from StkRomaneioAjustes and is filled only through its
        // MapFrom below.
        CreateMap<StkRomaneioView, StkRomaneioCommand>()
          .ForMember(d => d.IdStkRomaneio, opt => opt.MapFrom(s => s.IdStkRomaneio))
          .ForMember(d => d.DataStkMov, opt => opt.MapFrom(s => s.DataStkMov))
          .ForMember(d => d.LcfOperacaoFinalidades, opt => opt.MapFrom(s => s.LcfOperacaoFinalidades))
          .ForMember(d => d.StkRomaneioAjus, opt => opt.MapFrom(s => s.StkRomaneioAjustes))
          ;

        // The description passes through the keyword helper, so the command gets a category code
        // or null, not the source text.
        CreateMap<LcfOperacaoFinalidadeView, LcfOperacaoFinalidadeCommand>()
            .ForMember(d => d.DescOperacaoFinalidade, opt => opt.MapFrom(s => GetDescOperacaoFinalidade(s.DescOperacaoFinalidade)))
            .ForMember(d => d.IdOperacaoFinalidade, opt => opt.MapFrom(s => s.IdOperacaoFinalidade))
            ;

        CreateMap<StkRomaneioAjusteView, StkRomaneioAjustesCommand>()
            .ForMember(d => d.DescInventario, opt => opt.MapFrom(s => s.DescInventario))
            .ForMember(d => d.IdStkRomaneio, opt => opt.MapFrom(s => s.IdStkRomaneio))
            ;

        CreateMap<StkRomaneioItemEpcView, StkRomaneioItemEpcCommand>()
        .ForMember(d => d.IdPrdSkuEpc, opt => opt.MapFrom(s => s.IdPrdSkuEpc))
        .ForMember(d => d.IdStkRomaneioItemEpc, opt => opt.MapFrom(s => s.IdStkRomaneioItemEpc))
        ;

        CreateMap<LjvAtendimentoItemView, LjvAtendimentoItemCommand>()
            .ForMember(d => d.IdAtendimento, opt => opt.MapFrom(s => s.IdAtendimento))
            ;
    }

    /// <summary>
    /// Checks keyword groups in a fixed order and keeps the first match, so a description holding
    /// words from two groups gets the earlier one. For example, "Retorno de venda" hits "retorno"
    /// and yields LOJA_ENTRADAS, and "Transferência de estoque" yields LOJA_SAIDAS before "estoque"
    /// is checked.
    /// </summary>
    private static string GetDescOperacaoFinalidade(string? descOperFinalidade)
    {
        string resultado = null;

        // A null description yields null before any Contains call is made on it.
        if (descOperFinalidade == null)
        {
            return resultado;
        }

        // Verifica palavras-chave
        if (descOperFinalidade.Contains("compra", StringComparison.OrdinalIgnoreCase) ||
            descOperFinalidade.Contains("entrada", StringComparison.OrdinalIgnoreCase) ||
            descOperFinalidade.Contains("retorno", StringComparison.OrdinalIgnoreCase))
        {
            resultado = "LOJA_ENTRADAS";
        }
        else if (descOperFinalidade.Contains("venda", StringComparison.OrdinalIgnoreCase))
        {
            resultado = "LOJA_VENDA";
        }
        else if (descOperFinalidade.Contains("remessa", StringComparison.OrdinalIgnoreCase) ||
                 descOperFinalidade.Contains("saída", StringComparison.OrdinalIgnoreCase) ||
                 descOperFinalidade.Contains("transferência", StringComparison.OrdinalIgnoreCase))
        {
            resultado = "LOJA_SAIDAS";
        }
        else if (descOperFinalidade.Contains("inventario", StringComparison.OrdinalIgnoreCase))
        {
            resultado = "INVENTARIO";
        }
        else if (descOperFinalidade.Contains("baixa", StringComparison.OrdinalIgnoreCase) ||
                 descOperFinalidade.Contains("estoque", StringComparison.OrdinalIgnoreCase))
        {
            resultado = "ESTOQUE_PROD_ENT";
        }
        else if (descOperFinalidade.Contains("desagregação de kit", StringComparison.OrdinalIgnoreCase))
        {
            resultado = "ESTOQUE_PROD_SAI";
        }
        // Null when no keyword matches, such as for an empty description.
        return resultado;
    }
}
