/*
 * Maps between the PrecoView price model and the PrdSkuPreco entity; the direction toward
 * PrecoView flattens the SKU's barcodes and writes validity dates as yyyy-MM-dd text.
 */
using System.Linq;
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Models.Preco;
using Beltaro.NeoX.Entity;


namespace Beltaro.NeoX.Domain.Profiles;

public class PrecoProfile : Profile {

    public PrecoProfile() {
        // The ForMember calls follow ReverseMap, so they configure only PrdSkuPreco to PrecoView,
        // while PrecoView to PrdSkuPreco matches by name; Ean is the first barcode flagged
        // IndicaGtinFiscal, or null if none is flagged, DataFimPrecoPromo is an empty string when
        // DataFimVigencia has no value, and IdListaPreco is always "N/A".
        CreateMap<PrecoView, PrdSkuPreco>()
            .ReverseMap()
            .ForMember(t => t.CodigoBarras, s => s.MapFrom(mf => mf.IdSkuNavigation.PrdSkuCodigoBarras.Select(ss=> ss.CodigoBarra).ToArray()))
            .ForMember(t => t.Ean, s => s.MapFrom(mf => mf.IdSkuNavigation.PrdSkuCodigoBarras.Where(w=>w.IndicaGtinFiscal).Select(ss => ss.CodigoBarra).FirstOrDefault()))
            .ForMember(t => t.PrecoSku, s => s.MapFrom(mf => mf.PrecoOriginal))            
            .ForMember(t => t.IdLoja, s => s.MapFrom(mf => mf.IdLoja))
            .ForMember(t => t.IdListaPreco, s => s.MapFrom(mf => "N/A"))
            .ForMember(t => t.PrecoPromocional, s => s.MapFrom(mf => mf.Preco))
            .ForMember(t => t.DataInicioPrecoPromo, s => s.MapFrom(mf => mf.DataIniVigencia.Date.ToString("yyyy-MM-dd")))
            .ForMember(t => t.DataFimPrecoPromo, s => s.MapFrom(mf => mf.DataFimVigencia.HasValue ? mf.DataFimVigencia.Value.Date.ToString("yyyy-MM-dd") : ""))
            .ForMember(t => t.Sku, s => s.MapFrom(mf => mf.IdSku))
            .ForMember(t => t.DataAtualizacao, s => s.MapFrom(mf => mf.DataIniVigencia.Date.ToString("yyyy-MM-dd")));
    }
}
