/*
 * Stores a layout for a content object, keyed by IdObjetoConteudo and also carrying its Guid, and
 * lists the profiles and users it is linked to through TcsLayoutPerfil and TcsLayoutUsuario.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class TcsLayout
{
    public long IdObjetoConteudo { get; set; }

    public byte LxTipoLayout { get; set; }

    /// <summary>
    /// A flag kept with the row; nothing in this class stops several layouts from being marked as
    /// the default.
    /// </summary>
    public bool LayoutPadrao { get; set; }

    public string DescLayout { get; set; }

    public string Idioma { get; set; }

    /// <summary>
    /// Nullable, so a layout may have no recorded update time.
    /// </summary>
    public DateTime? UltAtualizacao { get; set; }

    public bool Inativo { get; set; }

    public string Detalhes { get; set; }

    public int IdBeltaro { get; set; }

    public Guid UidObjetoConteudo { get; set; }

    public virtual TcsObjetoConteudo IdObjetoConteudoNavigation { get; set; }

    public virtual ICollection<TcsLayoutPerfil> TcsLayoutPerfils { get; set; } = new HashSet<TcsLayoutPerfil>();

    public virtual ICollection<TcsLayoutUsuario> TcsLayoutUsuarios { get; set; } = new HashSet<TcsLayoutUsuario>();
}
