/*
 * Carries just one long attendance identifier, listed by TagRfidMovItem.
 */
namespace Beltaro.TeltaRen.Entity;

public partial class TagRfidMovAtendimento
{
    public long IdAtendimento { get; set; }
}
