/*
 * Registers an AutoMapper map from the ERP address command back to its CRM address view, and
 * relies on name matching alone.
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
    public class ClientesVarejoEnderecoProfile : Profile
    {
        public ClientesVarejoEnderecoProfile()
        {
            AllowNullCollections = true;
            // With no ForMember calls, only members whose names match on both types are copied.
            CreateMap<AddClienteVarejoEnderecoCommand, ClientesVarejoEnderecoView>();
        }
    }
}
