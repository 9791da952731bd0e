using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Abstraction.Commands;

/// <summary>
/// Pairs an address entity with the Beltaro identifier of its owner.
/// </summary>
public class AddPfjEnderecoCommand
{
    public int IdBeltaro { get; set; }

    public TbcPfjEndereco Endereco { get; set; } = default!;
}
