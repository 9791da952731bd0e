/*
 * Configures AutoMapper to build an InputData command from a Millenium Rootobject record, copying
 * its date, ids, protocol and start/end invoice numbers, and filling status and justification with
 * fixed values.
 */
using AutoMapper;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandInput.AddNFInutilizadasCommandInput;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandOutput.NFInutilizadasRequest;
using System;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Millenium
{
    public class NFInutilizadasCommandInputProfile : Profile
    {  
        public NFInutilizadasCommandInputProfile()
        {
            // Null source collections stay null on the destination instead of becoming empty ones.
            AllowNullCollections = true;
            NFInutilizadasMap();
        }

        private void NFInutilizadasMap()
        {
            // LxStatusInutilizacao is always 12 and Justificativa always the same text, whatever
            // the source holds; nota_ini feeds NfInicial and nota_fim feeds NfFinal.
            CreateMap<Rootobject, InputData>()
                .ForMember(d => d.DataHoraInutilizacao, opt => opt.MapFrom(s => s.data))
                .ForMember(d => d.IdMelravia, opt => opt.MapFrom(s => s.idMelravia))
                .ForMember(d => d.IdBeltaro, opt => opt.MapFrom(s => s.idBeltaro))
                .ForMember(d => d.ProtocoloInutilizacao, opt => opt.MapFrom(s => s.idprotocolo))
                .ForMember(d => d.LxStatusInutilizacao, opt => opt.MapFrom(s => 12))
                .ForMember(d => d.Justificativa, opt => opt.MapFrom(s => "NF INUTILIZADAS MILLENIUM."))
                .ForMember(d => d.NfFinal, opt => opt.MapFrom(s => s.nota_fim))
                .ForMember(d => d.NfInicial, opt => opt.MapFrom(s => s.nota_ini));
        }
    }
}
