/*
 * Attaches an attribute to a PrdArtigo under one TcsAtributoDefinicao, either as a TcsAtributo
 * reference or as free text in ValorInformado.
 */
namespace Beltaro.NeoX.Entity;

public class PrdArtigoAtributo
{
    public int IdBeltaro { get; set; }

    public int IdArtigoAtributo { get; set; }

    public int IdArtigo { get; set; }

    public int IdAtributoDefinicao { get; set; }

    /// <summary>
    /// Nullable, unlike the definition key, so a row can exist with only a definition set.
    /// </summary>
    public int? IdAtributo { get; set; }

    public string? ValorInformado { get; set; }

    public bool IndicaAtributoSistema { get; set; }

    public virtual PrdArtigo IdArtigoNavigation { get; set; } = null!;

    public virtual TcsAtributoDefinicao IdAtributoDefinicaoNavigation { get; set; } = null!;

    public virtual TcsAtributo? IdAtributoNavigation { get; set; }
}
