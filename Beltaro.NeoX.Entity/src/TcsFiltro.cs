/*
 * Stores a named filter with its command text, serialized form and parameters, optionally owned by
 * one user, and lists the profile and user transaction rows that refer to it.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class TcsFiltro
{
    public long IdFiltro { get; set; }

    /// <summary>
    /// Nullable; a null value leaves IdUsuarioNavigation empty, so a filter need not be owned by
    /// any user.
    /// </summary>
    public long? IdUsuario { get; set; }

    public string DescFiltro { get; set; }

    public byte LxTipoFiltro { get; set; }

    public string ObsFiltro { get; set; }

    /// <summary>
    /// ComandoFiltro, ComandoSerializado and Parametros are kept as plain strings; this class does
    /// not parse or check them.
    /// </summary>
    public string ComandoFiltro { get; set; }

    public bool IndicaUsoBeltaro { get; set; }

    public bool Inativo { get; set; }

    public int IdBeltaro { get; set; }

    public string NomeEntidadeBm { get; set; }

    public string ComandoSerializado { get; set; }

    public string Parametros { get; set; }

    public virtual TcsUsuario IdUsuarioNavigation { get; set; }

    public virtual ICollection<TcsPerfilTransacaoFiltro> TcsPerfilTransacaoFiltros { get; set; } = new HashSet<TcsPerfilTransacaoFiltro>();

    public virtual ICollection<TcsUsuarioTransacaoFiltro> TcsUsuarioTransacaoFiltros { get; set; } = new HashSet<TcsUsuarioTransacaoFiltro>();
}
