/*
 * Holds one address of a contact, keyed by IdEndereco, with street parts, city, state, country,
 * postal code and municipal code. It has a required link to its contact and an optional link to
 * its state.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Address of a contact; IdEndereco identifies it.
/// </summary>
public partial class ContatoEndereco
{
    public int IdEndereco { get; set; }

    public string CodigoContato { get; set; } = null!;

    public int? TipoEndereco { get; set; }

    public string? Endereco { get; set; }

    public string? Numero { get; set; }

    public string? Complemento { get; set; }

    public string? Bairro { get; set; }

    public string? Cidade { get; set; }

    /// <summary>
    /// Uf is nullable, so UfNavigation can be absent, while the contact link cannot.
    /// </summary>
    public string? Uf { get; set; }

    public string? Pais { get; set; }

    public string? Cep { get; set; }

    public string? CodMunicipioIbge { get; set; }

    public string? TipoLogradouro { get; set; }

    public string? Logradouro { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual Contato CodigoContatoNavigation { get; set; } = null!;

    public virtual UnidadesFederacao? UfNavigation { get; set; }

    public virtual ICollection<LojaPedido> LojaPedidos { get; set; } = new List<LojaPedido>();
}
