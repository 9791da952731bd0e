/*
 * Registers an AutoMapper map from the ERP telephone command back to its CRM telephone view, which
 * is the reverse of the map in CrmClienteErpCommandInputProfile. Members with matching names, such
 * as Telefone and Inativo, are copied by convention.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using System;


namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP
{
    public class ClientesVarejoTelefoneProfile : Profile
    {
        public ClientesVarejoTelefoneProfile()
        {
            AllowNullCollections = true;
            // In the forward map, LxTipoTelefone and ObsTelefone are the sources of TipoTelefone
            // and DescTelefone, so their values are not restored here.
            CreateMap<AddClienteVarejoTelefoneCommand, ClientesVarejoTelefoneView>()
                // The command has no ids or other names for these; not filled by this map.
                .ForMember(d => d.IdBeltaro, opt => opt.Ignore())
                .ForMember(d => d.Ddi, opt => opt.Ignore())
                .ForMember(d => d.IdPfjTelefone, opt => opt.Ignore())
                .ForMember(d => d.IdCrmPfj, opt => opt.Ignore())
                .ForMember(d => d.LxTipoTelefone, opt => opt.Ignore())
                .ForMember(d => d.ObsTelefone, opt => opt.Ignore());
        }
    }
}
