/*
 * Registers an AutoMapper mapping that turns a TagRfidView into an AddTagRfidCommand, copying each
 * listed field across and taking the change timestamp from Atualizacao.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.UX
{
    public class TagRfidCommandProfile : Profile
    {
        public TagRfidCommandProfile() 
        {
            // AutoMapper picks up maps created while a profile is being constructed, so the map
            // has to be built here.
            TagRfidCommandViewMap();
        }
        private void TagRfidCommandViewMap()
        {
            CreateMap<TagRfidView, AddTagRfidCommand>()
                .ForMember(d => d.Ean13, opt => opt.MapFrom(s => s.Ean13))
                .ForMember(d => d.DataAlteracao, opt => opt.MapFrom(s => s.Atualizacao))
                .ForMember(d => d.Epc, opt => opt.MapFrom(s => s.Epc))
                .ForMember(d => d.IdBeltaro, opt => opt.MapFrom(s => s.IdBeltaro))
                .ForMember(d => d.CodFilial, opt => opt.MapFrom(s => s.CodFilial))
                .ForMember(d => d.Inativo, opt => opt.MapFrom(s => s.Inativo))
                .ForMember(d => d.UltimoTipoMov, opt => opt.MapFrom(s => s.UltimoTipoMov));
                
        }
    }
}
