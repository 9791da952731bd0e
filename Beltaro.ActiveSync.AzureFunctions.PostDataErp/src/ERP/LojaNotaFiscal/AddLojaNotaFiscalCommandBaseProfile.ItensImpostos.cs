/*
 * Defines AutoMapper maps that turn outgoing invoice item views and their tax views into add-item
 * and add-tax commands. The item map builds its tax list by calling the mapper on the item's tax
 * collection, so the tax map must be registered in the same profile configuration. After each tax
 * is mapped, a post-step trims the tax description and renames five known codes to the names the
 * command carries.
 */
using System.Collections.Generic;
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaNotaFiscal
{
    internal partial class AddLojaNotaFiscalCommandBaseProfile : Profile
    {
        private void AddLojaNotaFiscalItemCommandMap()
        {
            // Fiscal classification and CFOP codes are read through their related objects, while
            // the ICMS situation code falls back to null when that object is missing. ItemNfe
            // becomes 0 when the sequence is null, and ObsItem is left unset.
            CreateMap<LnfNotaFiscalItemSaidaView, AddLojaNotaFiscalItemCommand>()
            .ForMember(d => d.ClassificacaoFiscal, opt => opt.MapFrom(s => s.LcfClassifFiscal.CodClassifFiscal))
            .ForMember(d => d.CodigoBarra, opt => opt.MapFrom(s => s.CodigoBarra))
            .ForMember(d => d.CodigoFiscalOperacao, opt => opt.MapFrom(s => s.LcfCfop.CodCfop))
            .ForMember(d => d.CodigoItem, opt => opt.MapFrom(s => s.CodItemFiscal))
            .ForMember(d => d.DescontoItem, opt => opt.MapFrom(s => s.Desconto))
            .ForMember(d => d.DescricaoItem, opt => opt.MapFrom(s => s.DescItemFiscal))
            .ForMember(d => d.ItemNfe, opt => opt.MapFrom(s => s.ItemSequencia != null ? (int)s.ItemSequencia : 0))
            .ForMember(d => d.ObsItem, opt => opt.Ignore())
            .ForMember(d => d.PesoLiquido, opt => opt.MapFrom(s => s.PesoLiquido))
            .ForMember(d => d.PrecoUnitario, opt => opt.MapFrom(s => s.ValorUnitario))
            .ForMember(d => d.QtdeItem, opt => opt.MapFrom(s => s.QtdeItem))
            .ForMember(d => d.TributIcms, opt => opt.MapFrom(s => s.LcfSitTribIcmsSaida != null ? s.LcfSitTribIcmsSaida.CodSitTribIcms : default(string)))
            .ForMember(d => d.ValorAproxImpostos, opt => opt.MapFrom(s => s.ValorAproximadoImpostos))
            .ForMember(d => d.ValorFrete, opt => opt.MapFrom(s => s.ValorFrete))
            .ForMember(d => d.ValorSeguro, opt => opt.MapFrom(s => s.ValorSeguro))
            .ForMember(d => d.LojaNotaFiscalImpostos, opt => opt.MapFrom<ICollection<AddLojaNotaFiscalImpostoCommand>>(
                    (src, dest, i, context) => context.Mapper.Map<List<AddLojaNotaFiscalImpostoCommand>>(src.LnfNotaFiscalItemSaidaImpostos)));
        }

        private void AddLojaNotaFiscalImpostoCommandMap()
        {
            // BaseImposto and TaxaImposto copy the source value when present and the default
            // otherwise. NomeImpostoSefaz first gets the raw description, which AfterDescImposto
            // may then replace.
            CreateMap<LnfNotaFiscalItemSaidaImpostosView, AddLojaNotaFiscalImpostoCommand>()
            .ForMember(d => d.BaseImposto, opt => opt.MapFrom(s => s.ValorBaseCalc.HasValue ? s.ValorBaseCalc : default))
            .ForMember(d => d.NomeImpostoSefaz, opt => opt.MapFrom(s => s.LcfImposto.DescImposto))
            .ForMember(d => d.TaxaImposto, opt => opt.MapFrom(s => s.ValorPercentualImposto.HasValue ? s.ValorPercentualImposto : default))
            .ForMember(d => d.ValorImposto, opt => opt.MapFrom(s => s.ValorImposto))
            .AfterMap(AfterDescImposto);
        }

        /// <summary>
        /// Runs after the member maps, so its name overrides the one set by the NomeImpostoSefaz
        /// mapping.
        /// </summary>
        private static void AfterDescImposto(LnfNotaFiscalItemSaidaImpostosView src, AddLojaNotaFiscalImpostoCommand dest)
        {
            // With no tax or no description, the name from the member map is kept.
            if (src.LcfImposto?.DescImposto != default)
            {
                // Matching uses the trimmed text, so "ICMS-DIFAL " still becomes "DICMS".
                switch (src.LcfImposto.DescImposto.Trim())
                {
                    case "ICMS-DIFAL":
                        dest.NomeImpostoSefaz = "DICMS";
                        break;
                    case "FECP-BDEST":
                        dest.NomeImpostoSefaz = "FECP-DESTINO";
                        break;
                    case "ICMS-ORIG":
                        dest.NomeImpostoSefaz = "DICMS-ORIGEM";
                        break;
                    case "ICMS-DEST":
                        dest.NomeImpostoSefaz = "DICMS-DESTINO";
                        break;
                    case "ICMS-DES":
                        dest.NomeImpostoSefaz = "ICMS_DESONERADO";
                        break;
                    // Unlisted descriptions are kept but stored without surrounding spaces.
                    default:
                        dest.NomeImpostoSefaz = src.LcfImposto.DescImposto.Trim();
                        break;
                }
            }
        }
    }
}
