/*
 * Wraps one carrier element of the NFe XML model types as a command.
 */
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;

namespace Beltaro.NeoX.Domain.Abstraction.Commands
{
    public class AddTbcTransportadoraCommand
    {
        public  TNFeInfNFeTranspTransporta Transportadora { get; set; }
    }
}
