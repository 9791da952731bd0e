/*
 * Converts CRM customer query items into retail-customer command input with AutoMapper. The
 * constructor sets the profile option and then registers the single map. Most fields are copied or
 * converted directly, and an after-map step fills in the sex code last.
 */
#region

using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using System;

#endregion

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Millenium;

public class CrmClienteErpCommandInputProfile : Profile
{
    public CrmClienteErpCommandInputProfile()
    {
        // With this on, a null source collection maps to null instead of an empty collection.
        AllowNullCollections = true;
        CrmClienteErpViewMap();
    }

    private void CrmClienteErpViewMap()
    {
        // pfPj must equal "true" exactly, case-sensitively, to count as a person, so "True" gives
        // PESSOA_JURIDICA. The enum name has its underscore replaced by a space, for example
        // "PESSOA FISICA". The same test picks nomeCliente or razaoSocialNomeCompleto for
        // clienteVarejo. lxStatusCliente and semCredito are always 0, and dataParaTransferencia
        // takes the local time at the moment of mapping.
        CreateMap<CrmClienteErpRequestQuery.Item, AddClienteVarejoCommandInput.InputData>()
            // Filled by the AfterMap steps.
            .ForMember(d => d.sexo, opt => opt.Ignore())
            .ForMember(d => d.filial, opt => opt.MapFrom(s => s.ljvLoja.descLoja.Trim()))

            .ForMember(d => d.uf, opt => opt.MapFrom(s => s.descUf))
            .ForMember(d => d.codigoCliente, opt => opt.MapFrom(s => s.cnpjCpf))
            .ForMember(d => d.tipoVarejo, opt => opt.MapFrom(s => (s.pfPj.Equals("true") ? TipoClienteVarejo.PESSOA_FISICA : TipoClienteVarejo.PESSOA_JURIDICA).ToString().Replace("_", " ")))
            .ForMember(d => d.estadoCivil, opt => opt.MapFrom(s => s.lxEstadoCivil))
            .ForMember(d => d.aniversario, opt => opt.MapFrom(s => s.dataNascimento))
            .ForMember(d => d.cadastramento, opt => opt.MapFrom(s => s.dataCadastro))
            .ForMember(d => d.ultimaCompra, opt => opt.MapFrom(s => s.dataAlteracao))
            .ForMember(d => d.clienteVarejo, opt => opt.MapFrom(s => s.pfPj.Equals("true") ? s.nomeCliente : s.razaoSocialNomeCompleto))
            .ForMember(d => d.rgIe, opt => opt.MapFrom(s => s.rgIe))
            .ForMember(d => d.cpfCgc, opt => opt.MapFrom(s => s.cnpjCpf))
            .ForMember(d => d.email, opt => opt.MapFrom(s => s.enderecoEletronico))
            .ForMember(d => d.endereco, opt => opt.MapFrom(s => s.logradouro))
            .ForMember(d => d.pais, opt => opt.MapFrom(s => s.descPais))
            .ForMember(d => d.lxStatusCliente, opt => opt.MapFrom(s => 0))
            .ForMember(d => d.semCredito, opt => opt.MapFrom(s => 0))
            .ForMember(d => d.dataParaTransferencia, opt => opt.MapFrom(s => DateTime.Now))
            .ForMember(d => d.cidade, opt => opt.MapFrom(s => s.cidade))
            .AfterMap(AfterMapTipoSexo);

    }

    /// <summary>
    /// Runs after the member maps, so it sets sex last.
    /// </summary>
    private void AfterMapTipoSexo(CrmClienteErpRequestQuery.Item src, AddClienteVarejoCommandInput.InputData dest)
    {
        // Matches on the string form of lxSexo: "1" gives "M", "2" gives "F", and null or any
        // other value gives "". Placing default first does not change which case matches.
        switch (src.lxSexo?.ToString())
        {
            default:
                dest.sexo = "";
                break;
            case "1":
                dest.sexo = "M";
                break;
            case "2":
                dest.sexo = "F";
                break;
        }
    }
}
