/*
 * Names an operation purpose by integer id and a required description.
 */
namespace Beltaro.TeltaRen.Entity;

public partial class TagRfidMovOperFinalidade
{
    public string DescOperacaoFinalidade { get; set; } = null!;

    public int IdOperacaoFinalidade { get; set; }
}
