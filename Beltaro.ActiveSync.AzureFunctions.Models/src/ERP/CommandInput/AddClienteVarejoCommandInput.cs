/*
 * Input for adding a retail customer: flat identity, contact and address fields plus optional
 * collections of addresses, e-mails and phones, which stay null until assigned. The nested
 * InputData holds the same customer with text codes and int flags.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using System;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput;

public class AddClienteVarejoCommandInput
{
    public string? CartaoFidelidade { get; set; }
    public string? Profissao { get; set; }
    public string? Vendedor { get; set; }
    public Int32? IdCrmPfj { get; set; }
    public string CodigoCliente { get; set; }
    public string Filial { get; set; }
    public string TipoVarejo { get; set; }
    /// <summary>
    /// Status defaults to 1 when the input leaves it out, so an omitted status does not read as 0.
    /// </summary>
    public Int16 Status { get; set; } = 1;
    public Boolean InativoParaCrm { get; set; } = false;
    public string Celular { get; set; }
    public string DddCelular { get; set; }
    public string Telefone { get; set; }
    public string Ddd { get; set; }
    public Byte? EstadoCivil { get; set; }
    public DateTime? DataNascimento { get; set; }
    public DateTime? DataCadastro { get; set; }
    public DateTime? UltimaCompra { get; set; }
    public DateTime? DataParaTransferencia { get; set; }
    public string ClienteVarejo { get; set; }
    /// <summary>
    /// PfPj is a plain bool, so an omitted value reads as false; nothing here checks it against the
    /// shape of CnpjCpf.
    /// </summary>
    public Boolean PfPj { get; set; }
    public string? RgIe { get; set; }
    public string? CnpjCpf { get; set; }
    public string LxSexo { get; set; }
    public string Obs { get; set; }
    public string? Email { get; set; }
    public string? TipoLogradouro { get; set; }
    public string? Endereco { get; set; }
    public string? Bairro { get; set; }
    public string? Uf { get; set; }
    public string Complemento { get; set; }
    public string? Cep { get; set; }
    public string Numero { get; set; }
    public string Pais { get; set; }
    public string Cidade { get; set; }
    /// <summary>
    /// LxStatusCliente is the StatusCliente enum here, while InputData carries lxStatusCliente as a
    /// plain int.
    /// </summary>
    public StatusCliente LxStatusCliente { get; set; }
    public string? Conceito { get; set; }
    public string TipoBloqueio { get; set; }
    public string? LxTipoTelefone { get; set; }
    public bool EnviadoSpc { get; set; }
    /// <summary>
    /// Enderecos, Emails and Telefones sit beside the single flat address, e-mail and phone fields;
    /// nothing here merges them or prefers one over the other.
    /// </summary>
    public virtual ICollection<AddClienteVarejoEnderecoCommand> Enderecos { get; set; }
    public virtual ICollection<AddClienteVarejoEnderecoEletronicoCommand> Emails { get; set; }
    public virtual ICollection<AddClienteVarejoTelefoneCommand> Telefones { get; set; }

    /// <summary>
    /// Retail customer in the camel-case shape of the other input, with its fields as text.
    /// </summary>
    public class InputData
    {
        public string codigoCliente { get; set; }
        public string clienteVarejo { get; set; }
        public string cpfCgc { get; set; }
        public string tipoVarejo { get; set; }
        public string filial { get; set; }
        public string rgIe { get; set; }
        /// <summary>
        /// estadoCivil is text here, while the outer class holds EstadoCivil as a nullable byte, so
        /// any mapping between the two must parse it.
        /// </summary>
        public string estadoCivil { get; set; }
        public string sexo { get; set; }
        public DateTime? aniversario { get; set; }
        public DateTime? cadastramento { get; set; }
        public DateTime? ultimaCompra { get; set; }
        public DateTime? dataParaTransferencia { get; set; }
        public string email { get; set; }
        public string endereco { get; set; }
        public string cidade { get; set; }
        public string uf { get; set; }
        public string pais { get; set; }
        public int lxStatusCliente { get; set; }
        /// <summary>
        /// semCredito is an int, so an omitted value reads 0, whereas
        /// DadosCadastroClientesVarejo.SemCredito is a nullable bool.
        /// </summary>
        public int semCredito { get; set; }
    }
}
