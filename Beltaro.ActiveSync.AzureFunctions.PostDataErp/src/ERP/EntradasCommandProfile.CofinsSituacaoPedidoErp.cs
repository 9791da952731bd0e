/*
 * Registers AutoMapper maps in a partial profile: tax rows from entry invoice items become COFINS
 * tax commands, and party records become a principal address entry. Each map exists only once its
 * method has run while the profile is being configured.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP;

public partial class EntradasCommandProfile : Profile
{
    #region '-- IMPOSTOS --'
    public void MapImpostos1()
    {
        // BaseCalculo is copied as is, while a null rate or tax value becomes 0, so AliquotaCofins
        // and ValorCofins never receive null.
        CreateMap<LnfNotaFiscalItemEntradaImpostosView, EntradasImpostoCommand>()
            .ForMember(dest => dest.BaseCalculoCofins, opt => opt.MapFrom(s => s.BaseCalculo))
            .ForMember(dest => dest.AliquotaCofins, opt => opt.MapFrom(s => s.Aliquota ?? 0))
            .ForMember(dest => dest.ValorCofins, opt => opt.MapFrom(s => s.ValorImposto ?? 0));
    }
    #endregion

    #region '-- MAPS TELA SITUAÇÃO DO PEDIDO ERP --'

    public void MapSituacaoPedidoErp()
    {
        // Every address produced gets code "0" and description "PRINCIPAL". The street type
        // description and street name are joined with a space, so "Rua" and "Alfa" give "Rua
        // Alfa". The city IBGE code comes from the linked municipality record.
        CreateMap<TbcPfjView, EnderecoCliFor>()
                .ForMember(dest => dest.CodEnderecoCompl, opt => opt.MapFrom(s => "0"))
                .ForMember(dest => dest.DescrEnderecoCompl, opt => opt.MapFrom(s => "PRINCIPAL"))
                .ForMember(dest => dest.Cep, opt => opt.MapFrom(s => s.Cep))
                .ForMember(dest => dest.Endereco, opt => opt.MapFrom(s => $"{s.LxTipoLogradouro.Descricao} {s.Logradouro}"))
                .ForMember(dest => dest.Numero, opt => opt.MapFrom(s => s.Numero))
                .ForMember(dest => dest.Complemento, opt => opt.MapFrom(s => s.Complemento))
                .ForMember(dest => dest.Bairro, opt => opt.MapFrom(s => s.Bairro))
                .ForMember(dest => dest.Cidade, opt => opt.MapFrom(s => s.Municipio))
                .ForMember(dest => dest.CodCidadeIbge, opt => opt.MapFrom(s => s.GeoMunicipio.CodMunicipioIbge))
                .ForMember(dest => dest.Estado, opt => opt.MapFrom(s => s.Uf))
                .ForMember(dest => dest.RazaoSocial, opt => opt.MapFrom(s => s.RazaoSocialNomeCompleto));
    }

    #endregion

}
