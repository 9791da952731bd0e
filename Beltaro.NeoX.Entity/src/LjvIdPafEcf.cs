/*
 * Describes one LjvIdPafEcf: its version, commercial and executable names, MD5 strings, laudo, the
 * seven Sh strings and a LxStatusRegistro byte. It lists the LjvIdPafEcfAutorizado rows that
 * reference it by the int IdPafEcf.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class LjvIdPafEcf
{
    public int IdBeltaro { get; set; }

    public int IdPafEcf { get; set; }

    public string VersaoPafEcf { get; set; } = null!;

    public string NomeComercial { get; set; } = null!;

    public string PrincipalExeNome { get; set; } = null!;

    /// <summary>
    /// PrincipalExeMd5 and ListaExeMd5 are plain strings, and nothing in this class computes or
    /// checks them.
    /// </summary>
    public string PrincipalExeMd5 { get; set; } = null!;

    public string ListaExeMd5 { get; set; } = null!;

    public string VersaoErPafEcf { get; set; } = null!;

    public string LaudoPafEcf { get; set; } = null!;

    /// <summary>
    /// The seven Sh strings are non-nullable and start as null!, so each must be assigned before
    /// use.
    /// </summary>
    public string ShRazaoSocial { get; set; } = null!;

    public string ShCnpj { get; set; } = null!;

    public string ShIe { get; set; } = null!;

    public string ShIm { get; set; } = null!;

    public string ShEndereco { get; set; } = null!;

    public string ShTelefone { get; set; } = null!;

    public string ShContato { get; set; } = null!;

    public byte LxStatusRegistro { get; set; }

    public virtual ICollection<LjvIdPafEcfAutorizado> LjvIdPafEcfAutorizados { get; set; } = new HashSet<LjvIdPafEcfAutorizado>();
}
