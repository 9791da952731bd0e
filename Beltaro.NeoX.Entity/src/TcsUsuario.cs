/*
 * Maps one operator user: identity, contact and address columns, plus navigation collections to
 * the link tables that point back to it by IdUsuario. Those tables cover profiles, branches,
 * network flags, economic groups, access rules per column, transaction and module, filters,
 * favorites, preferences and object permissions.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Armazena usuários do NWX, que dentro do Beltaro Produto serão utilizados como usuários operadores dentro do modelo Beltaro.
/// </summary>
public partial class TcsUsuario
{
    /// <summary>
    /// Each of the fourteen collections starts as an empty HashSet, so Add or Count on a new user
    /// never meets null; the setters are public, so a caller may still replace them.
    /// </summary>
    public TcsUsuario()
    {
        LjvVendedors = new HashSet<LjvVendedor>();
        TcsFiltros = new HashSet<TcsFiltro>();
        TcsLayoutUsuarios = new HashSet<TcsLayoutUsuario>();
        TcsObjetoPermissaos = new HashSet<TcsObjetoPermissao>();
        TcsUsuarioBandeiraRedes = new HashSet<TcsUsuarioBandeiraRede>();
        TcsUsuarioFavoritos = new HashSet<TcsUsuarioFavorito>();
        TcsUsuarioFilials = new HashSet<TcsUsuarioFilial>();
        TcsUsuarioGpecons = new HashSet<TcsUsuarioMelravia>();
        TcsUsuarioPerfils = new HashSet<TcsUsuarioPerfil>();
        TcsUsuarioPreferencia = new HashSet<TcsUsuarioPreferencia>();
        TcsUsuarioRegraColunas = new HashSet<TcsUsuarioRegraColuna>();
        TcsUsuarioRegraModulos = new HashSet<TcsUsuarioRegraModulo>();
        TcsUsuarioRegraTransacaos = new HashSet<TcsUsuarioRegraTransacao>();
        TcsUsuarioTransacaoFiltros = new HashSet<TcsUsuarioTransacaoFiltro>();
    }

    public long IdUsuario { get; set; }

    /// <summary>
    /// The constructor leaves this Guid unset, so callers must assign it alongside the numeric
    /// IdUsuario.
    /// </summary>
    public Guid UidUsuario { get; set; }

    /// <summary>
    /// NomeUsuario and Email are non-nullable strings that start as null through null!, so they
    /// must be assigned before the object is used.
    /// </summary>
    public string NomeUsuario { get; set; } = null!;

    public int IdBeltaro { get; set; }

    public string Email { get; set; } = null!;

    /// <summary>
    /// Nullable byte code that stays null when not filled in, as do the optional document and
    /// address columns after it, down to ObsEndereco.
    /// </summary>
    public byte? LxPfjFisicaJuridica { get; set; }

    public string? CnpjCpf { get; set; }

    public string? InscrEstadualRg { get; set; }

    public byte? LxTipoLogradouro { get; set; }

    public string? Logradouro { get; set; }

    public string? Numero { get; set; }

    public string? Complemento { get; set; }

    public string? Bairro { get; set; }

    public string? Municipio { get; set; }

    public string? Uf { get; set; }

    public string? Cep { get; set; }

    public string? ObsEndereco { get; set; }

    public string? FoneCelular { get; set; }

    public string? FoneFixo { get; set; }

    public string? Ramal { get; set; }

    public DateTime? DataCadastro { get; set; }

    public DateTime? DataAlteracao { get; set; }

    public virtual ICollection<LjvVendedor> LjvVendedors { get; set; }

    public virtual ICollection<TcsFiltro> TcsFiltros { get; set; }

    public virtual ICollection<TcsLayoutUsuario> TcsLayoutUsuarios { get; set; }

    /// <summary>
    /// Inverse of TcsObjetoPermissao.IdUsuarioNavigation; those rows carry an optional IdUsuario
    /// and an optional IdPerfil, so a permission may belong to a user rather than to a profile.
    /// </summary>
    public virtual ICollection<TcsObjetoPermissao> TcsObjetoPermissaos { get; set; }

    public virtual ICollection<TcsUsuarioBandeiraRede> TcsUsuarioBandeiraRedes { get; set; }

    public virtual ICollection<TcsUsuarioFavorito> TcsUsuarioFavoritos { get; set; }

    public virtual ICollection<TcsUsuarioFilial> TcsUsuarioFilials { get; set; }

    /// <summary>
    /// Despite its name, it holds TcsUsuarioMelravia rows, and each row links this user to one
    /// economic group.
    /// </summary>
    public virtual ICollection<TcsUsuarioMelravia> TcsUsuarioGpecons { get; set; }

    public virtual ICollection<TcsUsuarioPerfil> TcsUsuarioPerfils { get; set; }

    public virtual ICollection<TcsUsuarioPreferencia> TcsUsuarioPreferencia { get; set; }

    public virtual ICollection<TcsUsuarioRegraColuna> TcsUsuarioRegraColunas { get; set; }

    public virtual ICollection<TcsUsuarioRegraModulo> TcsUsuarioRegraModulos { get; set; }

    public virtual ICollection<TcsUsuarioRegraTransacao> TcsUsuarioRegraTransacaos { get; set; }

    public virtual ICollection<TcsUsuarioTransacaoFiltro> TcsUsuarioTransacaoFiltros { get; set; }
}
