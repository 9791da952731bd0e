/*
 * Holds one postal address for a retail customer as a plain bag of settable properties;
 * AddClientesVarejoCommandBase carries a collection of these in Enderecos. Only CodMunicipioIbge
 * and LxTipoLogradouro are declared with nullable annotations.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Pipe;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    /// <summary>
    ///     Endereço do cliente de histórico
    /// </summary>
    public class AddClienteVarejoEnderecoCommand
    {
        public string Uf { get; set; }
        public string Pais { get; set; }
        public string Cidade { get; set; }
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cep { get; set; }
        public string? CodMunicipioIbge { get; set; }
        public string? LxTipoLogradouro { get; set; }
    }
}
