/*
 * Assigns an attribute definition to a numbered level within one group; NivelMercadologico is a
 * byte, so levels run 0 to 255, with no uniqueness check here.
 */
namespace Beltaro.NeoX.Entity;

public class PrdMercadologicoNivel
{
    public int IdBeltaro { get; set; }

    public int IdPrdMercadologicoNivel { get; set; }

    public int IdPrdGrupoMercadologico { get; set; }

    public int IdAtributoDefinicao { get; set; }

    public byte NivelMercadologico { get; set; }

    public virtual TcsAtributoDefinicao IdAtributoDefinicaoNavigation { get; set; } = null!;

    public virtual PrdMercadologicoGrupo IdPrdGrupoMercadologicoNavigation { get; set; } = null!;
}
