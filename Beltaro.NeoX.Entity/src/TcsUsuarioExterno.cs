using System;

namespace Beltaro.NeoX.Entity;

public partial class TcsUsuarioExterno
{
    /// <summary>
    /// Id do usuário externo, gerado pelo Login Social(Google)
    /// </summary>
    public long IdTcsUsuarioExterno { get; set; }

    /// <summary>
    /// Código vindo do banco para eventualidades de Prod/Demo.
    /// </summary>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Local onde armazenaremos o localId do parâmentro local_id do Google.
    /// </summary>
    public string IdentidadeExterna { get; set; } = null!;

    /// <summary>
    /// Nome dado pelo usuário que fez cadastro, honrando dicionário do NeoX de usuários.
    /// </summary>
    public string NomeUsuario { get; set; } = null!;

    /// <summary>
    /// Email recebido pelo cadastro, honrando dicionário do NeoX de usuários.
    /// </summary>
    public string Email { get; set; } = null!;

    /// <summary>
    /// Nullable; null means the authenticator type has not been set.
    /// </summary>
    public byte? LxTipoAutenticador { get; set; }

    /// <summary>
    /// Auditoria da data em que o registro foi criado.
    /// </summary>
    public DateTime DataCadastro { get; set; }

    /// <summary>
    /// Processo de cadastro solicita número do celular, honrando dicionário do NeoX de usuários.
    /// </summary>
    public string FoneCelular { get; set; } = null!;

    /// <summary>
    /// Optional, unlike the required mobile number above it.
    /// </summary>
    public string? CnpjCpf { get; set; }

    public bool Inativo { get; set; }

    /// <summary>
    /// Null when the user has no device registered.
    /// </summary>
    public string? IdDispositivo { get; set; }
}
