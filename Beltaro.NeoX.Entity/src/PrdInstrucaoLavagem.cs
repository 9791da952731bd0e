/*
 * Marks a TcsAtributo, through IdInstrucaoLavagemAtributo, and holds no other data.
 */
namespace Beltaro.NeoX.Entity;

public class PrdInstrucaoLavagem
{
    public int IdBeltaro { get; set; }

    public int IdInstrucaoLavagemAtributo { get; set; }

    public virtual TcsAtributo IdInstrucaoLavagemAtributoNavigation { get; set; } = null!;
}
