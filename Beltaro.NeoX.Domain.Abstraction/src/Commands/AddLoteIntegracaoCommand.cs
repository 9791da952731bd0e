/*
 * Ties an integration id to a Beltaro id and a version, with an optional IdGpcon.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddLoteIntegracaoCommand
{

    public int IDIntegracao { get; set; }

    public int IdBeltaro { get; set; }

    public long Versao { get; set; }

    public long? IdGpcon { get; set; }
}
