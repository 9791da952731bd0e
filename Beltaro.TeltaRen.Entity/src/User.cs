/*
 * Holds a user account: identity and contact fields, permission flags, access level and group,
 * company access, SMTP settings for sending mail, and optional multi-factor fields. NomeCompleto
 * is the only required string; every other reference field is nullable.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public partial class User
{
    public string? Usuario { get; set; }

    public string NomeCompleto { get; set; } = null!;

    public string? Depto { get; set; }

    public string? Ramal { get; set; }

    public string? NumeroFuncional { get; set; }

    public string? Endereco { get; set; }

    public string? Cidade { get; set; }

    public string? Uf { get; set; }

    public string? Cep { get; set; }

    public string? Telefone { get; set; }

    /// <summary>
    /// The permission flags from here through CriarRelatorio are plain bool, so on a new instance
    /// all of them are false until they are set.
    /// </summary>
    public bool AcessoTotal { get; set; }

    public bool AcessoEsp1 { get; set; }

    public bool AcessoEsp2 { get; set; }

    public bool Incluir { get; set; }

    public bool Alterar { get; set; }

    public bool Excluir { get; set; }

    public bool Pesquisar { get; set; }

    public bool PesquisaEspecial { get; set; }

    public bool Imprimir { get; set; }

    public bool CriarRelatorio { get; set; }

    /// <summary>
    /// Kept as a nullable string auto-property; the class does not transform or check what is
    /// assigned.
    /// </summary>
    public string? Passw { get; set; }

    public string? Grupo { get; set; }

    public int? NivelAcesso { get; set; }

    public bool AuditoriaGeral { get; set; }

    public bool Auditoria { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public bool EmpresaMultiAcesso { get; set; }

    public int? Empresa { get; set; }

    public bool PermiteExportar { get; set; }

    public string? Email { get; set; }

    public string? CodigoContato { get; set; }

    public bool PermiteEditarLayouts { get; set; }

    public bool PermiteEditarEventos { get; set; }

    public bool AutenticacaoWindows { get; set; }

    public string? LxSystemUser { get; set; }

    public bool Inativo { get; set; }

    public bool EnviaEmail { get; set; }

    public Guid? UserGuid { get; set; }

    public int? CodigoPerfil { get; set; }

    /// <summary>
    /// Nullable byte; TipoOrigemEnum's values 1 to 4 fit in it, but the property is not typed as
    /// that enum, so any byte is accepted.
    /// </summary>
    public byte? TipoOrigem { get; set; }

    public string? SmtpServidor { get; set; }

    /// <summary>
    /// The port is stored as a string and needs parsing to a number before it can be used as a
    /// port.
    /// </summary>
    public string? SmtpPorta { get; set; }

    public string? SmtpUsuario { get; set; }

    /// <summary>
    /// Nullable, so null (not set) stays distinct from false.
    /// </summary>
    public bool? SmtpSsl { get; set; }

    public string? SmtpFrom { get; set; }

    public string? SmtpPassw { get; set; }

    public bool? VisualizaSalesforce { get; set; }

    public string? SaltedHash { get; set; }

    public string? TokenSecret { get; set; }

    /// <summary>
    /// Nullable bool: null, false and true are three separate states for callers to handle.
    /// </summary>
    public bool? AutenticacaoMultifator { get; set; }
}
