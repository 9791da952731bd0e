/*
 * Registers AutoMapper maps between the add command for RFID tag movements, with its nested types,
 * and the matching entity types, each map paired with its reverse.
 */
using AutoMapper;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Profiles
{
    public class TagRfidMovProfile : Profile
    {
        public TagRfidMovProfile()
        {
            CreateMap<AddTagRfidMovCommand, TagRfidMov>().ReverseMap();
            // The nested-type maps let AutoMapper convert members of these types when it maps the
            // root command or entity.
            CreateMap<AddTagRfidMovCommand.TagRfidMovItem, TagRfidMovItem>().ReverseMap();
            CreateMap<AddTagRfidMovCommand.TagRfidMovRomaneio, TagRfidMovRomaneio>().ReverseMap();
            CreateMap<AddTagRfidMovCommand.TagRfidMovOperFinalidade, TagRfidMovOperFinalidade>().ReverseMap();
            CreateMap<AddTagRfidMovCommand.TagRfidMovItemEpc, TagRfidMovItemEpc>().ReverseMap();
            CreateMap<AddTagRfidMovCommand.TagRfidMovRomaneioAjuste, TagRfidMovRomaneioAjuste>().ReverseMap();
            CreateMap<AddTagRfidMovCommand.TagRfidMovAtendimento, TagRfidMovAtendimento>().ReverseMap();
        }
    }
}
