/*
 * Describes a retail customer as one flat record of identity, document, phone, e-mail and address
 * fields, plus three lists of further addresses, phones and e-mails. The lists have no initial
 * value, so they are null until a caller assigns them and must be checked before iterating.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using System;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class ClientesVarejoView
    {
        public string TipoVarejo { get; set; }
        public string TipoTelefone { get; set; }
        /// <summary>
        /// The mobile number and its area code are kept apart from the Telefone and Ddd pair.
        /// </summary>
        public string DddCelular { get; set; }
        public string Celular { get; set; }
        public string Telefone { get; set; }
        public string Ddd { get; set; }
        /// <summary>
        /// Typed with an enum, so a value that has no matching member can still be held in it.
        /// </summary>
        public LxEstadoCivil EstadoCivil { get; set; }
        /// <summary>
        /// Not nullable, so a customer with no value set here reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime UltimaCompra { get; set; }
        /// <summary>
        /// Nullable, unlike UltimaCompra and Cadastramento, so a missing birthday stays null.
        /// </summary>
        public DateTime? Aniversario { get; set; }
        public DateTime Cadastramento { get; set; }
        public string CodigoCliente { get; set; }
        public string ClienteVarejo { get; set; }
        /// <summary>
        /// Plain bool, so an unset value reads as false, that is, active.
        /// </summary>
        public bool Inativo { get; set; }
        public string PfPj { get; set; }
        public string RgIe { get; set; }
        public string CpfCgc { get; set; }
        public string Sexo { get; set; }
        public string Obs { get; set; }
        public string Email { get; set; }
        public string TipoLogradouro { get; set; }
        public string Logradouro { get; set; }
        public string Endereco { get; set; }
        public string Bairro { get; set; }
        public string Uf { get; set; }
        public string Cidade { get; set; }
        public string Cep { get; set; }
        public string Complemento { get; set; }
        public string Numero { get; set; }
        public string Pais { get; set; }
        public string Filial { get; set; }
        public string CodigoFilial { get; set; }
        /// <summary>
        /// IdBeltaro and IdMelravia are nullable here, unlike the plain ints on most other views.
        /// </summary>
        public int? IdBeltaro { get; set; }
        public int? IdMelravia { get; set; }
        /// <summary>
        /// Extra addresses of the contact, next to the single address held in the flat fields
        /// above.
        /// </summary>
        public List<ClientesVarejoEndView> ContatoEnderecos { get; set; }
        public List<ClientesVarejoTelView> ContatoTelefones { get; set; }
        public List<ClientesVarejoEmailView> ContatoEmails { get; set; }
    }
}
