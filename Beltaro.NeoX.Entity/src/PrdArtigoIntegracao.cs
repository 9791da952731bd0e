/*
 * Links a PrdArtigo to a TcsSistemaIntegracao with an Inativo flag; unlike the sibling link rows
 * it has no IdBeltaro column, and its navigation to PrdArtigo is named IdPrdArtigo.
 */
namespace Beltaro.NeoX.Entity;

public class PrdArtigoIntegracao
{
    public int IdArtigoIntegracao { get; set; }

    public int IdSistemaIntegracao { get; set; }

    public int IdArtigo { get; set; }

    public bool Inativo { get; set; }

    public virtual PrdArtigo IdPrdArtigo { get; set; } = null!;

    public virtual TcsSistemaIntegracao IdTcsSistemaIntegracaoNavigation { get; set; } = null!;
}
