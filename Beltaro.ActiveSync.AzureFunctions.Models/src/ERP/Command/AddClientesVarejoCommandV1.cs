/*
 * Retail customer command that types TipoTerceiro as an enum and carries one address as flat
 * nullable properties alongside the inherited Enderecos collection.
 */
using ENUMAddPedidoControllerV1 = Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddClientesVarejoCommandV1 : AddClientesVarejoCommandBase
    {
        /// <summary>
        /// Typed through the alias ENUMAddPedidoControllerV1, which points at the ERP Enum
        /// namespace.
        /// </summary>
        public ENUMAddPedidoControllerV1.TipoTerceiro TipoTerceiro { get; set; }
        public string? LxTipoLogradouro { get; set; }
        public string? Endereco { get; set; }
        public string? Uf { get; set; }
        public string? Cidade { get; set; }
        public string? Complemento { get; set; }
        public string? Cep { get; set; }
        public string? Bairro { get; set; }
        public string? Pais { get; set; }
        public string? Numero { get; set; }
    }
}
