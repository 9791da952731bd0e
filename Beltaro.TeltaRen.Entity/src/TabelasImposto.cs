/*
 * Holds one tax table row and the Filial rows linked to it; Inativo is a bool? here, so unlike the
 * other classes it can be null besides true or false.
 */
#nullable disable
namespace Beltaro.TeltaRen.Entity;

public class TabelasImposto
{
    public string CodTabImposto { get; set; }
    public string DescTabImposto { get; set; }
    public int? Empresa { get; set; }
    public bool? Inativo { get; set; }
    public DateTime? DataParaTransferencia { get; set; }
    public virtual ICollection<Filial> Filiais { get; set; } = new HashSet<Filial>();
}
