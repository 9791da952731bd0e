/*
 * Stores the connection settings for one ambiente row (UrlBase, Usuario, Senha, ClientId,
 * IntervaloSync) and is the parent of three child collections: store links, finalidade rows and
 * pending sync packages. The IdMelravia group is required, while the bandeira link is optional.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public partial class LjvLgpdAmbiente
{
    public int IdBeltaro { get; set; }

    public int IdMelravia { get; set; }

    public int? IdBandeiraRede { get; set; }

    public long IdLgpdAmbiente { get; set; }

    public string Descricao { get; set; } = null!;

    public string? UrlBase { get; set; }

    public string? Usuario { get; set; }

    public string? Senha { get; set; }

    /// <summary>
    /// Stored as a short, so the interval cannot exceed 32767 in whatever unit callers use.
    /// </summary>
    public short IntervaloSync { get; set; }

    public string? ClientId { get; set; }

    public bool Inativo { get; set; }

    public virtual TbcBandeiraRede? IdBandeiraRedeNavigation { get; set; }

    public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; } = null!;

    public virtual ICollection<LjvLgpdAmbienteLoja> LjvLgpdAmbienteLojas { get; set; } = new HashSet<LjvLgpdAmbienteLoja>();

    /// <summary>
    /// Filled through LjvLgpdFinalidade.IdAmbiente, a key named differently from the IdLgpdAmbiente
    /// used by LjvLgpdAmbienteLoja.
    /// </summary>
    public virtual ICollection<LjvLgpdFinalidade> LjvLgpdFinalidades { get; set; } = new HashSet<LjvLgpdFinalidade>();

    /// <summary>
    /// Filled through the nullable LjvLgpdPendenciaSyncpackage.IdAmbiente, so packages without an
    /// ambiente never appear here.
    /// </summary>
    public virtual ICollection<LjvLgpdPendenciaSyncpackage> LjvLgpdPendenciaSyncpackages { get; set; } = new HashSet<LjvLgpdPendenciaSyncpackage>();
}
