/*
 * Defines how AutoMapper turns one tax row of an incoming invoice item into an
 * EntradasImpostoCommand. Base, rate and value are each copied in three variants: plain, Calc and
 * Espelho. The tax name and the added margin percentage are flattened from navigation objects.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP;

public partial class EntradasCommandProfile : Profile
{
    /// <summary>
    /// The map is registered only if this method runs while the profile is being built, because
    /// CreateMap adds it at call time.
    /// </summary>
    private void LnfNotaFiscalItemEntradaImpostosViewMap()
    {
        // IcmsPresumido is ignored, so it keeps its default value and AutoMapper validation does
        // not report it as unmapped. If a navigation is null, AutoMapper's expression MapFrom
        // leaves the flattened field at its default.
        CreateMap<LnfNotaFiscalItemEntradaImpostosView, EntradasImpostoCommand>()
            .ForMember(d => d.BaseImposto, opt => opt.MapFrom(s => s.ValorBaseImposto))
            .ForMember(d => d.TaxaImposto, opt => opt.MapFrom(s => s.Aliquota))
            .ForMember(d => d.ValorImposto, opt => opt.MapFrom(s => s.ValorImposto))
            .ForMember(d => d.BaseImpostoCalc, opt => opt.MapFrom(s => s.BcImpostoCalc))
            .ForMember(d => d.TaxaImpostoCalc, opt => opt.MapFrom(s => s.AlqImpostoCalc))
            .ForMember(d => d.ValorImpostoCalc, opt => opt.MapFrom(s => s.VlrImpostoCalc))
            .ForMember(d => d.BaseImpostoEspelho, opt => opt.MapFrom(s => s.BaseImpostoEspelho))
            .ForMember(d => d.TaxaImpostoEspelho, opt => opt.MapFrom(s => s.AliquotaImpostoEspelho))
            .ForMember(d => d.ValorImpostoEspelho, opt => opt.MapFrom(s => s.ValorImpostoEspelho))
            .ForMember(d => d.IcmsPresumido, opt => opt.Ignore())
            .ForMember(d => d.NomeImposto, opt => opt.MapFrom(s => s.LcfImposto.DescImposto))
            .ForMember(d => d.CodSituacaoTributaria, opt => opt.MapFrom(s => s.CodSituacaoTributaria))
            .ForMember(d => d.PorcMargemAgregada, opt => opt.MapFrom(s => s.IdImpostoRegraNavigation.PorcMargemAgregada));
    }
}
