/*
 * Maps a price table request root object onto the price table command input. It copies the code,
 * description, table and both id fields member for member.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandInput.AddTabelaPrecoCommandInput;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandOutput.TabelaPrecoRequest;


namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Millenium
{
    public class PrdTabelaPrecoCommandInputProfile : Profile
    {
        public PrdTabelaPrecoCommandInputProfile()
        {
            AllowNullCollections = true;

            PrdSkuPrecoViewMap();
        }

        private void PrdSkuPrecoViewMap()
        {
            // Each target member is mapped explicitly to the source property of the same name, so
            // renaming a property on either side means updating this map.
            CreateMap<Rootobject, InputData>()
                .ForMember(d => d.CodTabelaPreco, opt => opt.MapFrom(s => s.CodTabelaPreco))
                .ForMember(d => d.Descricao, opt => opt.MapFrom(s => s.Descricao))
                .ForMember(d => d.TabelaPreco, opt => opt.MapFrom(s => s.TabelaPreco))
                .ForMember(d => d.IdMelravia, opt => opt.MapFrom(s => s.IdMelravia))
                .ForMember(d => d.IdBeltaro, opt => opt.MapFrom(s => s.IdBeltaro));
        }
    }
} 
