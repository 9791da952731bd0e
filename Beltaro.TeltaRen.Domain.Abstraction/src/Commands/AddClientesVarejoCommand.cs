/*
 * Holds the input for creating one retail customer. It carries identity, contact and birth data,
 * plus any number of addresses. TipoTerceiro, CodigoTerceiro and NomeTerceiro are marked as
 * required, and the two strings start as empty strings.
 */
using System;
using System.Collections.Generic;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands;

public class AddClientesVarejoCommand
{
    // seta na rotina 'pessoa'
    public Beltaro.TeltaRen.Entity.TipoTerceiro TipoTerceiro { get; set; } // campo obrigatório na Beltaro
    public string CodigoTerceiro { get; set; } = string.Empty; // campo obrigatório na Beltaro
    public string NomeTerceiro { get; set; } = string.Empty; // campo obrigatório na Beltaro
    public string CnpjCpf { get; set; }
    public string RgIe { get; set; }
    public string Email { get; set; }
    public string EnderecoEletronico { get; set; }
    public string LxTipoTelefone { get; set; }
    public string Ddd { get; set; }
    public string Telefone { get; set; }
    public string DddCelular { get; set; }
    public string Celular { get; set; }
    public string Fax { get; set; }
    public string LxSexo { get; set; }
    public DateTime? DataNascimento { get; set; }
    /// <summary>
    /// Enderecos has no initializer, so it is null unless assigned. Consumers must handle null as
    /// well as an empty collection.
    /// </summary>
    public virtual ICollection<AddClienteVarejoEnderecoCommand> Enderecos { get; set; }
}
