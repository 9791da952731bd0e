/*
 * Fiscal document situation codes with readable Portuguese labels as descriptions. Only the last
 * member sets a value, so the others run 0 to 8 by position, and moving or inserting one changes
 * the codes after it.
 */
using System.ComponentModel;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

public enum SituacaoDocumentoDome
{
    [Description("Documento Regular")]
    DocumentoRegular,

    [Description("Documento Regular Extemporâneo")]
    DocumentoRegularExtemporaneo,

    [Description("Documento Cancelado")]
    DocumentoCancelado,

    [Description("Documento Cancelado Extemporâneo")]
    DocumentoCanceladoExtemporaneo,

    [Description("NF-e Denegada")]
    NFeDenegada,

    [Description("NF-e – Numeração Inutilizada")]
    NFeNumeracaoInutilizada,

    [Description("Documento fiscal complementar")]
    DocumentoFiscalComplementar,

    [Description("Documento fiscal complementar extemporâneo")]
    DocumentoFiscalComplementarExtemporaneo,

    [Description("Documento fiscal emitido por regime especial ou norma")]
    DocumentoFiscalEmitidoPorRegimeEspecialOuNorma,

    /// <summary>
    /// Blocked documents jump to 99, leaving 9 to 98 with no name.
    /// </summary>
    [Description("Documento Fiscal Bloqueado")]
    DocumentoFiscalBloqueado = 99
}
