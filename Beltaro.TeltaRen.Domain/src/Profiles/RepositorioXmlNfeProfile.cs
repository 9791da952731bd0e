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
            // record. The exact UTF-8 header text is removed, the entry commands are stored as
            // JSON, and a load date the caller leaves out takes the current time.
            CreateMap<RepositorioNfeXml, AddRepositorioNfeXmlCommand>().ReverseMap()
                .ForMember(s => s.ConteudoNfe, opt => opt.MapFrom(d => d.ConteudoNfe.Replace(@"<?xml version=""1.0"" encoding=""UTF-8""?>", "")))
                .ForMember(s => s.DataCarga, opt => opt.MapFrom(d => d.DataCarga ?? DateTime.Now))
                .ForMember(s => s.ConteudoJson, opt => opt.MapFrom(d => JsonConvert.SerializeObject(d.EntradasCmd)));

            CreateMap<RepositorioNfeXmlFatores, RepositorioNfeXmlFatoresCommand>().ReverseMap();
        }
    }
}
