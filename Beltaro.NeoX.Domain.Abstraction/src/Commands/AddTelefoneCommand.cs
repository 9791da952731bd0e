using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Commands;

/// <summary>
/// Phone payload of a customer, matched by Ddd plus Telefone.
/// </summary>
public class AddTelefoneCommand
{
    public TipoTelefone TipoTelefone { get; set; }

    public string Ddd { get; set; } = default!;

    public string Telefone { get; set; } = default!;

    public string Ramal { get; set; } = default!;

    public string ObsTelefone { get; set; } = default!;

    public bool? Inativo { get; set; }

    public int? IdBeltaro { get; set; }
}
