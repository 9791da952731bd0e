/*
 * Holds one electronic address row of a CRM party, linked to it by IdCrmPfj, with the address type
 * kept as a raw byte.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class CrmPfjEndEletronicoView
{
    public CrmPfjEndEletronicoView()
    {
    }

    public int IdBeltaro { get; set; }
    public int IdPfjEndEletronico { get; set; }
    public long IdCrmPfj { get; set; }
    public byte LxTipoEndEletronico { get; set; }
    public string? EnderecoEletronico { get; set; }
    public DateTime? DataUltimoAcesso { get; set; }
    /// <summary>
    /// Nullable, so an unknown state stays distinct from an explicit false.
    /// </summary>
    public bool? Inativo { get; set; }
}
