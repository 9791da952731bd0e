/*
 * Flat view of a CRM customer record: identity documents, address, phones, e-mail, personal data
 * and several flags. Address, phone, sex, marital status and street kinds use types from the
 * DicionarioDominio namespace. Optional dates and flags are nullable, so a missing value stays
 * null instead of a default. DataParaTransferencia is the only plain DateTime.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.DicionarioDominio;
using System;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class CrmPfjView
    {
        public string CodigoPfj { get; set; }
        public string NomeCliente { get; set; }
        public string CnpjCpf { get; set; }
        public string RgIe { get; set; }
        public string DescUf { get; set; }
        public string DescPais { get; set; }
        public string Cidade { get; set; }
        public string Logradouro { get; set; }
        public string Cep { get; set; }
        public string Bairro { get; set; }
        public string Complemento { get; set; }
        public string Numero { get; set; }
        public string CodMunicipioIbge { get; set; }
        public TipoEndereco LxTipoEndereco { get; set; }
        public string EnderecoEletronico { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public TipoTelefone LxTipoTelefone { get; set; }
        public string DddCelular { get; set; }
        public string Celular { get; set; }
        public string Ddd { get; set; }
        public LxSexo LxSexo { get; set; }
        public DateTime? DataNascimento { get; set; }
        public DateTime? DataCadastro { get; set; }
        public int IdCrmPfj { get; set; }
        /// <summary>
        /// Nullable, so an unset value stays null instead of reading as false.
        /// </summary>
        public bool? PfPj { get; set; }
        public LxEstadoCivil LxEstadoCivil { get; set; }
        public bool? EnviadoSpc { get; set; }
        public bool? InativoParaCrm { get; set; }
        /// <summary>
        /// Not nullable: if never assigned it holds DateTime.MinValue rather than null, so callers
        /// cannot tell "unset" from a real date.
        /// </summary>
        public DateTime DataParaTransferencia { get; set; }
        public LxTipoLogradouro LxTipoLogradouro { get; set; }
    }
}
