/*
 * Holds one Tipo code with its transfer date and a Representante collection created empty.
 */
#nullable disable
namespace Beltaro.TeltaRen.Entity;

public class RepreTipo
{
    public string Tipo { get; set; }
    public DateTime? DataParaTransferencia { get; set; }
    public virtual ICollection<Representante> Representantes { get; set; } = new HashSet<Representante>();
}
