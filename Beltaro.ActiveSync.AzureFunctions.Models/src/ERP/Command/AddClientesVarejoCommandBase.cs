/*
 * Shared shape of a retail customer command: identity, documents, contacts, dates, flags and a
 * collection of addresses. AddClientesVarejoCommand and AddClientesVarejoCommandV1 derive from it
 * and differ in how TipoTerceiro is typed. The properties suffixed V1 are marked JsonIgnore, so
 * System.Text.Json neither reads nor writes them, and they hold values only when code assigns
 * them.
 */
using System.Text.Json.Serialization;
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddClientesVarejoCommandBase
    {
        /// <summary>
        /// Code and name default to empty strings, so they are never null unless a caller assigns
        /// null explicitly.
        /// </summary>
        public string CodigoTerceiro { get; set; } = string.Empty;
        public string NomeTerceiro { get; set; } = string.Empty;
        public string
            LxTipoTelefone
        {
            get;
            set;
        }

        public string
            LxSexo
        {
            get;
            set;
        }

        public string CnpjCpf { get; set; }
        public string RgIe { get; set; }
        public string EnderecoEletronico { get; set; } // E-mail
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string DddCelular { get; set; }
        public string Celular { get; set; }
        public string Ddd { get; set; }
        /// <summary>
        /// These dates are nullable, so an unsent value stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? DataNascimento { get; set; }
        public DateTime? DataCadastro { get; set; }
        public DateTime? DataParaTransferencia { get; set; }
        public bool EnviadoSpc { get; set; }
        public string? LxEstadoCivil { get; set; }
        public int IdCrmPfj { get; set; }
        public bool InativoParaCrm { get; set; }
        public bool PfPj { get; set; }
        /// <summary>
        /// This property and the eight other V1 address fields below are skipped by
        /// System.Text.Json in both directions, so all nine stay null after deserialization.
        /// </summary>
        [JsonIgnore] public string LxTipoLogradouroV1 { get; set; }
        [JsonIgnore] public string EnderecoV1 { get; set; }
        [JsonIgnore] public string UfV1 { get; set; }
        [JsonIgnore] public string CidadeV1 { get; set; }
        [JsonIgnore] public string ComplementoV1 { get; set; }
        [JsonIgnore] public string CepV1 { get; set; }
        [JsonIgnore] public string BairroV1 { get; set; }
        [JsonIgnore] public string PaisV1 { get; set; }
        [JsonIgnore] public string NumeroV1 { get; set; }
        /// <summary>
        /// Not initialized here, so it is null until assigned; code that iterates it must expect
        /// null when a payload has no Enderecos.
        /// </summary>
        public virtual ICollection<AddClienteVarejoEnderecoCommand> Enderecos { get; set; }
    }
}
