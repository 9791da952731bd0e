using AutoMapper;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Newtonsoft.Json;

namespace Beltaro.TeltaRen.Domain.Profiles
{
    public class RepositorioXmlNfeProfile : Profile
    {
        public RepositorioXmlNfeProfile()
        {
            // The ForMember rules follow ReverseMap, so they apply only when a command becomes a
            // record. The exact UTF-8 header text is removed, and the entry commands are stored as
            // JSON.
            CreateMap<RepositorioNfeXml, AddRepositorioNfeXmlCommand>().ReverseMap()
                .ForMember(s => s.ConteudoNfe, opt => opt.MapFrom(d => d.ConteudoNfe.Replace(@"<?xml version=""1.0"" encoding=""UTF-8""?>", "")))
                .ForMember(s => s.ConteudoJson, opt => opt.MapFrom(d => JsonConvert.SerializeObject(d.EntradasCmd)));

            CreateMap<RepositorioNfeXmlFatores, RepositorioNfeXmlFatoresCommand>().ReverseMap();
        }
    }
}
