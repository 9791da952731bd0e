/*
 * Holds one retail customer row: identity, address, phones, personal data, credit limits and
 * status flags. It has optional links to a branch, a customer type and a contact, plus collections
 * of the entries, invoices, orders and sales that point to it. Address and phone fields exist both
 * here and on the linked Contato, and nothing in this class keeps the two copies in step.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Retail customer; CodigoCliente is the key. Contact details are also kept in Contato through CodigoContato.
/// </summary>
public partial class ClientesVarejo
{
    /// <summary>
    /// Key of the customer. It is non-nullable in the type, yet null on a new instance until set.
    /// </summary>
    public string CodigoCliente { get; set; } = null!;

    /// <summary>
    /// Filial, TipoVarejo and CodigoContato are optional, matching the nullable navigations
    /// declared at the end.
    /// </summary>
    public string? Filial { get; set; }

    public string? TipoVarejo { get; set; }

    /// <summary>
    /// The second required string, also null on a new instance until assigned.
    /// </summary>
    public string ClienteVarejo { get; set; } = null!;

    public string? CodigoContato { get; set; }

    public string? Conceito { get; set; }

    public string? Pontualidade { get; set; }

    public string? TipoBloqueio { get; set; }

    /// <summary>
    /// Stored as bool here, while Contato.PfPj is a nullable byte, so copying between the two needs
    /// a conversion.
    /// </summary>
    public bool PfPj { get; set; }

    public string? RgIe { get; set; }

    public string? CpfCgc { get; set; }

    public string? Endereco { get; set; }

    public string? Numero { get; set; }

    public string? Complemento { get; set; }

    public string? Bairro { get; set; }

    public string? Cidade { get; set; }

    public string? Uf { get; set; }

    public string? Cep { get; set; }

    public string? Pais { get; set; }

    public string? Logradouro { get; set; }

    public string? TipoLogradouro { get; set; }

    public string? TipoTelefone { get; set; }

    public string? Ddd { get; set; }

    public string? Telefone { get; set; }

    public string? DddCelular { get; set; }

    public string? Celular { get; set; }

    public string? Fax { get; set; }

    public string? Email { get; set; }

    public string? Sexo { get; set; }

    public DateTime? Aniversario { get; set; }

    public byte? EstadoCivil { get; set; }

    public string? Profissao { get; set; }

    public DateTime? Cadastramento { get; set; }

    public string? CartaoAfinidade { get; set; }

    public string? Obs { get; set; }

    public string? Vendedor { get; set; }

    public string? Apelido { get; set; }

    public string? NomeMae { get; set; }

    public string? NomeFamilia { get; set; }

    public string? Senha { get; set; }

    public string? LembreteSenha { get; set; }

    public string? CodigoSite { get; set; }

    public decimal? LimiteCredito { get; set; }

    public decimal? LimiteCreditoTotal { get; set; }

    public bool? SemCredito { get; set; }

    public short? NaoConsultaCheque { get; set; }

    public bool EnviadoSpc { get; set; }

    public bool EnviadoSerasa { get; set; }

    public bool InativoParaCrm { get; set; }

    public bool B2CBloqueado { get; set; }

    public int Status { get; set; }

    public byte? LxStatusCliente { get; set; }

    public DateTime? UltimaCompra { get; set; }

    public int? IdCrmPfj { get; set; }

    public int? IdAcaoCampanha { get; set; }

    public string? ChecksumOrigem { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual Filial? FilialNavigation { get; set; }

    public virtual ClienteVarTipo? TipoVarejoNavigation { get; set; }

    public virtual Contato? CodigoContatoNavigation { get; set; }

    /// <summary>
    /// The collections start as empty lists, so items can be added to a new customer without a null
    /// check. For loaded rows, their content depends on whether the query included them.
    /// </summary>
    public virtual ICollection<Entradas> Entradas { get; set; } = new List<Entradas>();

    public virtual ICollection<LojaNotaFiscal> LojaNotaFiscals { get; set; } = new List<LojaNotaFiscal>();

    public virtual ICollection<LojaPedido> LojaPedidos { get; set; } = new List<LojaPedido>();

    public virtual ICollection<LojaVendaVendedore> LojaVendaVendedores { get; set; } = new List<LojaVendaVendedore>();
}
