/*
 * Holds one phone row of a CRM party, split into Ddi, Ddd, number and extension, and linked back
 * by IdCrmPfj.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class CrmPfjTelefoneView
{
    public CrmPfjTelefoneView() { }
    public int IdBeltaro { get; set; }
    public int IdPfjTelefone { get; set; }
    public byte LxTipoTelefone { get; set; }
    /// <summary>
    /// These strings have no initializers, so they start null until assigned.
    /// </summary>
    public string Ddi { get; set; }
    public string Ddd { get; set; }
    public string Telefone { get; set; }
    public string Ramal { get; set; }
    public string ObsTelefone { get; set; }
    public long IdCrmPfj { get; set; }
    public bool? Inativo { get; set; }
}
