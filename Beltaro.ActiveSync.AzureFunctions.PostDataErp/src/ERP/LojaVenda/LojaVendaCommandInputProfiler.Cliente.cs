/*
 * Builds the AutoMapper map that turns a CRM person view into a command for adding a retail
 * client. The map is registered inside a private method of the partial profile class.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Extensions;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda
{
    public partial class LojaVendaCommandInputProfiler : Profile
    {
        /// <summary>
        /// The method only registers its map when it is called, so the profile must call it during
        /// configuration for the map to exist.
        /// </summary>
        private void CrmPfjViewMap()
        {
            // The Enderecos collection is ignored, so the address travels only in the flat V1
            // fields. TipoTerceiro is always the PESSOA_FISICA name, whatever the source holds.
            // CodigoPfj is trimmed at both ends (" 123 " becomes "123"), while Logradouro loses
            // only trailing whitespace. Each Lx lookup contributes its Descricao text.
            CreateMap<CrmPfjView, AddClientesVarejoCommand>()
                .ForMember(d => d.CnpjCpf, opt => opt.MapFrom(s => s.CnpjCpf))
                .ForMember(d => d.CodigoTerceiro, opt => opt.MapFrom(s => s.CodigoPfj.Trim()))
                .ForMember(d => d.Enderecos, opt => opt.Ignore())
                .ForMember(d => d.NomeTerceiro, opt => opt.MapFrom(s => s.NomeCliente))
                .ForMember(d => d.RgIe, opt => opt.MapFrom(s => s.RgIe))
                .ForMember(d => d.TipoTerceiro, opt => opt.MapFrom(s => TipoTerceiro.PESSOA_FISICA.ToString()))
                .ForMember(d => d.DataCadastro, opt => opt.MapFrom(s => s.DataCadastro))
                .ForMember(d => d.LxSexo, opt => opt.MapFrom(s => s.LxSexo.Descricao))
                .ForMember(d => d.LxEstadoCivil, opt => opt.MapFrom(s => s.LxEstadoCivil.Descricao))
                .ForMember(d => d.LxTipoTelefone, opt => opt.MapFrom(s => s.LxTipoTelefone.Descricao))
                .ForMember(d => d.LxTipoLogradouroV1, opt => opt.MapFrom(s => s.LxTipoLogradouro.Descricao))
                .ForMember(d => d.EnderecoV1, opt => opt.MapFrom(s => s.Logradouro.TrimEndIfNotNull()))
                .ForMember(d => d.UfV1, opt => opt.MapFrom(s => s.DescUf))
                .ForMember(d => d.CidadeV1, opt => opt.MapFrom(s => s.Cidade))
                .ForMember(d => d.ComplementoV1, opt => opt.MapFrom(s => s.Complemento))
                .ForMember(d => d.CepV1, opt => opt.MapFrom(s => s.Cep))
                .ForMember(d => d.BairroV1, opt => opt.MapFrom(s => s.Bairro))
                .ForMember(d => d.PaisV1, opt => opt.MapFrom(s => s.DescPais))
                .ForMember(d => d.NumeroV1, opt => opt.MapFrom(s => s.Numero))
                ;
        }

    }
}
