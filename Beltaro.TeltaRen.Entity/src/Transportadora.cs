/*
 * Holds a carrier's registration data (codes, tax ids, address, contacts, flags and a tracking
 * URL), plus its state record and the wholesale clients linked to it. Required strings carry
 * null!, so a new instance holds null in them, despite their non-nullable type, until they are
 * assigned.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public partial class Transportadora
{
    public string Transportadora1 { get; set; } = null!;

    public string CodigoTransp { get; set; } = null!;

    public string? Cgc { get; set; }

    public string RazaoSocial { get; set; } = null!;

    public string? Endereco { get; set; }

    public string Cidade { get; set; } = null!;

    public string Uf { get; set; } = null!;

    public string? Cep { get; set; }

    public string? Complemento { get; set; }

    public string? Telefone { get; set; }

    public string? Ddd { get; set; }

    public string? Fax { get; set; }

    public string? Inscricao { get; set; }

    public string? RegiaoAtuacao { get; set; }

    public string? TipoTransporte { get; set; }

    public string? Bairro { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public bool Inativo { get; set; }

    public bool PfPj { get; set; }

    public bool IndicaTransporteProprio { get; set; }

    public string? Email { get; set; }

    public bool? EnviaLojaVarejo { get; set; }

    public int LxStatusRegistro { get; set; }

    public string? CodMunicipioIbge { get; set; }

    public string? EndNumero { get; set; }

    /// <summary>
    /// A Guid identifier kept alongside the string codes Transportadora1 and CodigoTransp.
    /// </summary>
    public Guid IdTransportadora { get; set; }

    public string? UrlTracking { get; set; }

    /// <summary>
    /// Required state link; UnidadesFederacao keeps a Transportadoras collection of this type for
    /// the opposite direction.
    /// </summary>
    public virtual UnidadesFederacao UfNavigation { get; set; } = null!;

    /// <summary>
    /// Starts as an empty HashSet rather than null, unlike the null! collections on the TagRfidMov
    /// classes.
    /// </summary>
    public virtual ICollection<ClientesAtacado> ClientesAtacados { get; set; } = new HashSet<ClientesAtacado>();
}
