/*
 * Registers AutoMapper maps that copy a Rootobject into three destination types: two InputData
 * classes and AddNotaFiscalBase. All three take CodLoja from Cod_Emissor and copy Xml. They differ
 * in where NumeroPedido comes from.
 */
using AutoMapper;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandOutput.ListaFaturamentosNFeRequest;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.CommandInput.AddNotaFiscalCommandInput;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Millenium;

public class NFeSaidaMilleniumCommandInputProfile : Profile
{
    public NFeSaidaMilleniumCommandInputProfile()
    {
        // Null source collections stay null in the destination instead of becoming empty
        // collections.
        AllowNullCollections = true;
        NFeSaidaMilleniumMap();
        NFeEntradaMilleniumMap();
        NFeBaseMap();
    }

    private void NFeSaidaMilleniumMap()
    {
        // InputData here is the type nested in AddNotaFiscalCommandInput, brought in by the static
        // using. NumeroPedido comes from Cod_PedidoV.
        CreateMap<Rootobject, InputData>()
            .ForMember(d => d.CodLoja, opt => opt.MapFrom(s => s.Cod_Emissor))
            .ForMember(d => d.IdMelravia, opt => opt.MapFrom(s => s.IdMelravia))
            .ForMember(d => d.IdBeltaro, opt => opt.MapFrom(s => s.IdBeltaro))
            .ForMember(d => d.Xml, opt => opt.MapFrom(s => s.Xml))
            .ForMember(d => d.NumeroPedido, opt => opt.MapFrom(s => s.Cod_PedidoV));
    }

    private void NFeEntradaMilleniumMap()
    {
        // This InputData is the one nested in AddNotaFiscalEntradaCommandInput. NumeroPedido comes
        // from Cod_PedidoV_Ref instead.
        CreateMap<Rootobject, Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.CommandInput.AddNotaFiscalEntradaCommandInput.InputData>()
            .ForMember(d => d.CodLoja, opt => opt.MapFrom(s => s.Cod_Emissor))
            .ForMember(d => d.IdMelravia, opt => opt.MapFrom(s => s.IdMelravia))
            .ForMember(d => d.IdBeltaro, opt => opt.MapFrom(s => s.IdBeltaro))
            .ForMember(d => d.Xml, opt => opt.MapFrom(s => s.Xml))
            .ForMember(d => d.NumeroPedido, opt => opt.MapFrom(s => s.Cod_PedidoV_Ref));
    }

    private void NFeBaseMap()
    {
        // NumeroPedido is chosen by the uppercased Tipo_Operacao: "E" or "e" gives
        // Cod_PedidoV_Ref, and any other value gives Cod_PedidoV. TipoOperacao is stored
        // uppercased.
        CreateMap<Rootobject, AddNotaFiscalBase>()
            .ForMember(d => d.CodLoja, opt => opt.MapFrom(s => s.Cod_Emissor))
            .ForMember(d => d.Xml, opt => opt.MapFrom(s => s.Xml))
            .ForMember(d => d.NumeroPedido, opt => opt.MapFrom(s => s.Tipo_Operacao.ToUpper() == "E" ? s.Cod_PedidoV_Ref : s.Cod_PedidoV))
            .ForMember(d => d.TipoOperacao, opt => opt.MapFrom(s => s.Tipo_Operacao.ToUpper()));
    }
}
