/*
 * Converts a retail-customer query item into the add-customer command's InputData through one
 * AutoMapper profile. Building the profile enables null collections and registers a single
 * member-by-member map. Each field is copied directly, derived from the customer type, phone or
 * sex code, or set to a fixed placeholder enum name. Enum values are written as their names via
 * ToString, so InputData receives strings for them.
 */
using AutoMapper;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.CommandInput.AddClienteCommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Millenium
{
    public class ClientesVarejoCommandInputProfile : Profile
    {
        /// <summary>
        /// The map exists only once this constructor has run ClientesVarejoViewMap; the profile
        /// keeps no other state.
        /// </summary>
        public ClientesVarejoCommandInputProfile()
        {
            // With this on, a null source collection stays null in the destination instead of
            // becoming an empty collection.
            AllowNullCollections = true;
            ClientesVarejoViewMap();
        }

        #region ClientesVarejoViewMap
        /// <summary>
        /// Both name fields take clienteVarejo, and DataAlteracao takes the last purchase date.
        /// Regime, address type and street type are set to the INDEFINIDO names whatever the input
        /// holds.
        /// </summary>
        private void ClientesVarejoViewMap()
        {
            // tipoVarejo is compared case-sensitively with "PESSOA FISICA": a match gives PfPj 1
            // and ICMS_NAO_CONTRIBUINTE, and anything else gives 0 and NA. tipoTelefone is CELULAR
            // only when celular is set and telefone is null; with both null, or with telefone set,
            // it is ResidencialComercial. Sex code "1" becomes MASCULINO and "2" becomes FEMININO,
            // while null or any other code becomes NAO_INFORMADO. Ddd is trimmed, so " 11 "
            // becomes "11".
            CreateMap<ClientesVarejoRequestQuery.Item, InputData>()
                .ForMember(d => d.CnpjCpf, opt => opt.MapFrom(s => s.cpfCgc))
                .ForMember(d => d.PfPj, opt => opt.MapFrom(s => s.tipoVarejo.Equals("PESSOA FISICA") ? 1 : 0))
                .ForMember(d => d.estadoCivil, opt => opt.MapFrom(s => s.estadoCivil))
                .ForMember(d => d.DataNascimento, opt => opt.MapFrom(s => s.aniversario))
                .ForMember(d => d.DataCadastro, opt => opt.MapFrom(s => s.cadastramento))
                .ForMember(d => d.DataAlteracao, opt => opt.MapFrom(s => s.ultimaCompra))
                .ForMember(d => d.NomeCliente, opt => opt.MapFrom(s => s.clienteVarejo))
                .ForMember(d => d.RazaoSocialNomeCompleto, opt => opt.MapFrom(s => s.clienteVarejo))
                .ForMember(d => d.IndicadorFiscal, opt => opt.MapFrom(s => s.tipoVarejo.Equals("PESSOA FISICA") ? IndicadorFiscal.ICMS_NAO_CONTRIBUINTE.ToString() : IndicadorFiscal.NA.ToString()))
                .ForMember(d => d.regimeTributario, opt => opt.MapFrom(s => IdRegimeTributario.INDEFINIDO.ToString()))
                .ForMember(d => d.EnderecoEletronico, opt => opt.MapFrom(s => s.email))
                .ForMember(d => d.DescPais, opt => opt.MapFrom(s => s.pais))
                .ForMember(d => d.tipoEndereco, opt => opt.MapFrom(s => LxTipoEndereco.INDEFINIDO.ToString()))
                .ForMember(d => d.tipoTelefone, opt => opt.MapFrom(s => s.celular != null && s.telefone == null ? TipoTelefone.CELULAR.ToString() : TipoTelefone.ResidencialComercial.ToString()))
                .ForMember(d => d.DddCelular, opt => opt.MapFrom(s => s.dddCelular))
                .ForMember(d => d.Celular, opt => opt.MapFrom(s => s.celular))
                .ForMember(d => d.Telefone, opt => opt.MapFrom(s => s.telefone))
                .ForMember(d => d.Ddd, opt => opt.MapFrom(s => s.ddd.Trim()))
                .ForMember(d => d.CodigoPfj, opt => opt.MapFrom(s => s.codigoCliente))
                .ForMember(d => d.Inativo, opt => opt.MapFrom(s => s.inativo))
                .ForMember(d => d.RgIe, opt => opt.MapFrom(s => s.rgIe))
                .ForMember(d => d.tipoSexo, opt => opt.MapFrom(s => s.sexo == null ? LxSexo.NAO_INFORMADO.ToString() :
                                                                    s.sexo.Equals("1") ? LxSexo.MASCULINO.ToString() :
                                                                    s.sexo.Equals("2") ? LxSexo.FEMININO.ToString() : LxSexo.NAO_INFORMADO.ToString()))
                .ForMember(d => d.Obs, opt => opt.MapFrom(s => s.obs))
                .ForMember(d => d.tipoLogradouro, opt => opt.MapFrom(s => TipoLogradouro.INDEFINIDO.ToString()))
                .ForMember(d => d.Logradouro, opt => opt.MapFrom(s => s.endereco))
                .ForMember(d => d.Bairro, opt => opt.MapFrom(s => s.bairro))
                .ForMember(d => d.DescUf, opt => opt.MapFrom(s => s.uf))
                .ForMember(d => d.Cidade, opt => opt.MapFrom(s => s.cidade))
                .ForMember(d => d.Cep, opt => opt.MapFrom(s => s.cep))
                .ForMember(d => d.Complemento, opt => opt.MapFrom(s => s.complemento))
                .ForMember(d => d.Numero, opt => opt.MapFrom(s => s.numero));
        }

        #endregion
    }
}
