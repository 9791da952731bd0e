/*
 * Holds one sales region as plain properties, with a MacroRegiao reference that lets one region
 * point to another of the same type, plus collections of ClientesAtacado and Representante rows
 * created empty.
 */
#nullable disable
namespace Beltaro.TeltaRen.Entity;

public class RegioesVendum
{
    public string Regiao { get; set; }
    public string PesoDaRegiao { get; set; }
    public DateTime? DataParaTransferencia { get; set; }
    public string MacroRegiao { get; set; }

    public string CodRegiaoVenda { get; set; }

    public byte? NivelRegiao { get; set; }

    public bool Inativo { get; set; }
    public short? CodTipoRegiaoVenda { get; set; }
    /// <summary>
    /// Points to a RegioesVendum of the same type; the Inverse collection below is typed for the
    /// regions on the other end of that link and starts empty.
    /// </summary>
    public virtual RegioesVendum MacroRegiaoNavigation { get; set; }
    public virtual ICollection<ClientesAtacado> ClientesAtacados { get; set; } = new HashSet<ClientesAtacado>();
    public virtual ICollection<RegioesVendum> InverseMacroRegiaoNavigation { get; set; } = new HashSet<RegioesVendum>();
    public virtual ICollection<Representante> Representantes { get; set; } = new HashSet<Representante>();
}
