/*
 * Turns an entry invoice view into the input used to store its NF-e XML. Issuer and recipient
 * codes come from the linked party records, and the mapping also chooses which date to send and
 * whether stock moves.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.RepositorioNfeXml;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles;

public class NfeXmlProfile : Profile
{
    public NfeXmlProfile()
    {
        // ConteudoNfe takes the XML of the first attached row, or an empty string when there are
        // none. An own-issued note (IndicaNfPropria) uses its issue date as the entry date.
        // MovimentaEstoque is true only when the romaneio status is Finalizado.
        CreateMap<LnfNotaFiscalEntradaView, AddRepositorioNfeXmlInputData>()
            .ForMember(dest => dest.IdOperacaoFinalidade, opt =>
                opt.MapFrom(src => src.IdOperacaoFinalidade))
            .ForMember(dest => dest.ChaveNfe, opt =>
                opt.MapFrom(src => src.NfDanfeChave))
            .ForMember(dest => dest.ConteudoNfe, opt =>
                opt.MapFrom(src => src.LnfNotaFiscalXmls.Count > 0 ? src.LnfNotaFiscalXmls.FirstOrDefault().XmlGerado : ""))
            .ForMember(dest => dest.CodDestinatario, opt =>
                opt.MapFrom(src => src.TbcPfjDestinatario.CodigoPfj))
            .ForMember(dest => dest.CodEmissor, opt =>
                opt.MapFrom(src => src.TbcPfjEmissor.CodigoPfj))
            .ForMember(dest => dest.DataEntradaSaida, opt =>
                opt.MapFrom(src => src.IndicaNfPropria ? src.DataEmissao : src.DataEntradaSaida))
            .ForMember(dest => dest.MovimentaEstoque, opt =>
                opt.MapFrom(src => src.LxStatusRomaneio.Codigo == StatusRomaneio.Finalizado));
    }
}
