/*
 * Query-result shapes for a retail client. The client record holds flat contact data (a single
 * email, phone, mobile, fax and address) and, beside it, collections of address, email and phone
 * rows. Each of those rows is a plain class declared here. The rows carry no link back to the
 * client object, though email and phone rows repeat CodigoContato. Fields for identification,
 * registration, credit and CRM status sit on the root alongside the inherited RedeLojasBase
 * members.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{

    public class ClientesVarejoQueryResult : RedeLojasBase
    {
        public TipoTerceiro TipoTerceiro { get; set; }

        /// <summary>
        /// These three strings start as empty rather than null, so readers can use them without a
        /// null check unless something assigns null explicitly.
        /// </summary>
        public string CodigoTerceiro { get; set; } = string.Empty;
        public string CodigoContato { get; set; } = string.Empty;
        public string NomeTerceiro { get; set; } = string.Empty;
        public string RgIe { get; set; }
        public string Email { get; set; }
        public string TipoTelefone { get; set; }
        public string Ddd { get; set; }
        public string Telefone { get; set; }
        public string DddCelular { get; set; }
        public string Celular { get; set; }
        public string Fax { get; set; }
        public string Sexo { get; set; }
        /// <summary>
        /// Aniversario is nullable and stays null when unknown, whereas the non-nullable dates
        /// Cadastramento and DataParaTransferencia fall back to DateTime.MinValue if never
        /// assigned.
        /// </summary>
        public DateTime? Aniversario { get; set; }
        public string Bairro { get; set; }
        public DateTime Cadastramento { get; set; }
        public string CartaoFidelidade { get; set; }
        public string Cep { get; set; }
        public string Cidade { get; set; }
        public string ClienteVarejo { get; set; }
        public string CodigoCliente { get; set; }
        public string Complemento { get; set; }
        public string Conceito { get; set; }
        public string CpfCgc { get; set; }
        public DateTime DataParaTransferencia { get; set; }
        public string Endereco { get; set; }
        /// <summary>
        /// EnviadoSpc, InativoParaCrm and PfPj are plain bools, so an unset value reads as false,
        /// not as unknown.
        /// </summary>
        public bool EnviadoSpc { get; set; }
        public int EstadoCivil { get; set; }
        public string Filial { get; set; }
        public string CodigoFilial { get; set; }
        public bool InativoParaCrm { get; set; }
        public string Numero { get; set; }
        public string Obs { get; set; }
        public string Pais { get; set; }
        public bool PfPj { get; set; }
        public string Profissao { get; set; }
        public int Status { get; set; }
        public string TipoBloqueio { get; set; }
        public string TipoLogradouro { get; set; }
        public string TipoVarejo { get; set; }
        public string Uf { get; set; }
        public string Vendedor { get; set; }
        public string ValorPropriedade { get; set; }

        /// <summary>
        /// Navigation to the Entity layer's Contato, kept next to the query-result collections
        /// below; nothing here fills it.
        /// </summary>
        public virtual Entity.Contato CodigoContatoNavigation { get; set; }
        /// <summary>
        /// ContatoEmails and ContatoTelefones have no initializer and start null, so code that adds
        /// rows must create the collection first.
        /// </summary>
        public virtual ICollection<ContatoEmailQueryResult> ContatoEmails { get; set; }
        /// <summary>
        /// Unlike the email and phone collections, addresses start as an empty list, so callers may
        /// add to it or enumerate it straight away.
        /// </summary>
        public virtual ICollection<ContatoEnderecoQueryResult> ContatoEnderecos { get; set; } = new List<ContatoEnderecoQueryResult>();
        public virtual ICollection<ContatoTelefoneQueryResult> ContatoTelefones { get; set; }
    }
    /// <summary>
    /// One address row; TipoEndereco is an int with no default beyond zero, and CodMunicipioIbge
    /// exists only here, not on the flat client address.
    /// </summary>
    public class ContatoEnderecoQueryResult
    {
        public string Uf { get; set; }
        public string Pais { get; set; }
        public string Cidade { get; set; }
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cep { get; set; }
        public string CodMunicipioIbge { get; set; }
        public int TipoEndereco { get; set; }
    }
    /// <summary>
    /// One email row; Principal marks the main address, and nothing here enforces that only one row
    /// has it set.
    /// </summary>
    public class ContatoEmailQueryResult
    {
        public string CodigoContato { get; set; }
        public int TipoEmail { get; set; }
        public string DescEmail { get; set; } = string.Empty;
        public string Email { get; set; }
        public bool Principal { get; set; }
        public int IdEmail { get; set; }
    }
    /// <summary>
    /// One phone row with its own DDI, DDD, extension and an extra Email field; DescTelefone
    /// defaults to an empty string.
    /// </summary>
    public class ContatoTelefoneQueryResult
    {
        public string CodigoContato { get; set; }
        public int TipoTelefone { get; set; }
        public string DescTelefone { get; set; } = string.Empty;
        public string Telefone { get; set; }
        public string Ddi { get; set; }
        public string Ddd { get; set; }
        public string Email { get; set; }
        public bool Principal { get; set; }
        public string Ramal { get; set; }
    }
}
