/*
 * Freight responsibility codes with readable labels. The first five count 0 to 4 by position, so
 * their order is their code, and no-freight jumps to 9, leaving 5 to 8 unnamed.
 */
using System.ComponentModel;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;
public enum TipoFreteDome
{
    [Description("Contratação do Frete por conta do Emitente")]
    PorContaDoEmitente,

    [Description("Contratação do Frete por conta do Destinatário/Remetente")]
    PorContaDestinatarioOuRemetente,

    [Description("Contratação do Frete por conta de Terceiros")]
    PorContaDeTerceiros,

    [Description("Transporte Próprio por conta do Remetente")]
    TransporteProprioPorContaDoRemetente,

    [Description("Transporte Próprio por conta do Destinatário")]
    TransporteProprioPorContaDoDestinatario,

    [Description("Sem Ocorrência de Transporte")]
    SemFrete = 9
}
