/*
 * Identifies a transaction intermediary by CNPJ, registration id and name, all held as strings.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddIntermediadorTransacaoCommand
{
    public string CnpjIntermediador { get; set; } = default!;

    public string IdCadIntermediador { get; set; } = default!;

    public string NomeIntermediador { get; set; } = default!;
}
