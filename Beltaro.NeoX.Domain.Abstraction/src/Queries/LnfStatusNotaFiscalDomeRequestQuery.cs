/*
 * Carries only an IdBeltaro to scope a note-status lookup.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class LnfStatusNotaFiscalDomeRequestQuery
{
    public int IdBeltaro { get; set; }
}
