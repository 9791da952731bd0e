/*
 * Authorization data nested in a tax exception command; acceptance type and user are optional.
 */
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddLcfImpostoRegraAutorizaCommand
{
    public int IdBeltaro { get; set; }

    public short? LxTipoAceite { get; set; }

    public long? IdUsuario { get; set; }
}
