/*
 * Local scope nested in a tax exception command: branch code, third-party code and an optional
 * complementary score.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddLcfImpostoRegraLocalCommand
{
    public int IdBeltaro { get; set; }

    public string CodFilial { get; set; } = default!;

    public int? PontuacaoComplementar { get; set; }

    public string CodTerceiro { get; set; } = default!;
}
