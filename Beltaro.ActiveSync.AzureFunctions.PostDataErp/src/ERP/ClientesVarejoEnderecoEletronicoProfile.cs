/*
 * Registers an AutoMapper map from the ERP e-mail command back to its CRM view type, which is the
 * reverse of the view-to-command map set up in CrmClienteErpCommandInputProfile.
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
    public class ClientesVarejoEnderecoEletronicoProfile : Profile
    {
        public ClientesVarejoEnderecoEletronicoProfile()
        {
            // A null source collection stays null in the result instead of becoming an empty one.
            AllowNullCollections = true;
            CreateMap<AddClienteVarejoEnderecoEletronicoCommand, ClientesVarejoEnderecoEletronicoView>()
                // Not filled by this map (see above).
                .ForMember(d => d.EnderecoEletronico, opt => opt.Ignore());
        }
    }
}
