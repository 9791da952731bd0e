/*
 * Holds one numbered value of a named Propriedade for a Filial; the Filiais navigation holds a
 * single Filial despite its plural name.
 */
#nullable disable
namespace Beltaro.TeltaRen.Entity;

public class PropFiliais
{
    public string Propriedade { get; set; }
    public string Filial { get; set; }
    public short ItemPropriedade { get; set; }
    public string ValorPropriedade { get; set; }
    public DateTime? DataParaTransferencia { get; set; }
    public virtual Filial Filiais { get; set; }
}
