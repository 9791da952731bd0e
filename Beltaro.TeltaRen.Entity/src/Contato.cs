/*
 * Holds one contact row with name, tax id, personal data, and one address, phone and e-mail. It
 * also has collections of further addresses, e-mails and phones, plus the retail customers and
 * client/supplier records that use it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Contact shared by customers and suppliers; addresses, e-mails and phones hang off CodigoContato.
/// </summary>
public partial class Contato
{
    public string CodigoContato { get; set; } = null!;

    public string? Contato1 { get; set; }

    public string? RazaoSocialNomeCompleto { get; set; }

    public string? CpfCgc { get; set; }

    /// <summary>
    /// A nullable byte here, unlike the bool PfPj on ClientesVarejo.
    /// </summary>
    public byte? PfPj { get; set; }

    public string? Sexo { get; set; }

    public DateTime? Aniversario { get; set; }

    public DateTime? Cadastramento { get; set; }

    public string? Endereco { get; set; }

    public string? Bairro { get; set; }

    public string? Cidade { get; set; }

    public string? Cep { get; set; }

    public string? Uf { get; set; }

    public string? Pais { get; set; }

    public string? Ddd1 { get; set; }

    public string? Telefone1 { get; set; }

    public string? Email { get; set; }

    /// <summary>
    /// A flag kept beside the ClientesVarejos collection; this class does not derive one from the
    /// other.
    /// </summary>
    public bool IndicaClientesVarejo { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// Collections start empty on a new contact.
    /// </summary>
    public virtual ICollection<ContatoEndereco> ContatoEnderecos { get; set; } = new List<ContatoEndereco>();

    public virtual ICollection<ContatoEmail> ContatoEmails { get; set; } = new List<ContatoEmail>();

    public virtual ICollection<ContatoTelefone> ContatoTelefones { get; set; } = new List<ContatoTelefone>();

    public virtual ICollection<ClientesVarejo> ClientesVarejos { get; set; } = new List<ClientesVarejo>();

    public virtual ICollection<CadastroCliFor> CadastroCliFors { get; set; } = new List<CadastroCliFor>();
}
