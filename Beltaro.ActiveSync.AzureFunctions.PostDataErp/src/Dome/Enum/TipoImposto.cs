/*
 * Numeric tax type codes, each described by its own name. Every member sets its value, so
 * declaration order carries no meaning, and the codes run from 8 to 104 with gaps. The per-field
 * enums in TipoImpostoUXDome take their values from these members.
 */
using System.ComponentModel;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

public enum TipoImposto
{
    [Description(nameof(ICMS))]
    ICMS = 10,

    [Description(nameof(ICMS_DIF))]
    ICMS_DIF = 11,

    [Description(nameof(ICMS_DES))]
    ICMS_DES = 12,

    [Description(nameof(ICMS_ST))]
    ICMS_ST = 15,

    [Description(nameof(ICMS_STR))]
    ICMS_STR = 16,

    [Description(nameof(ICMS_BST))]
    ICMS_BST = 18,

    [Description(nameof(FECP_BDEST))]
    FECP_BDEST = 19,

    [Description(nameof(IPI))]
    IPI = 20,
    
    [Description(nameof(ISS))]
    ISS = 40,

    [Description(nameof(PIS))]
    PIS = 50,

    [Description(nameof(COFINS))]
    COFINS = 60,

    [Description(nameof(SIMPLES))]
    SIMPLES = 90,

    [Description(nameof(ICMS_SN))]
    ICMS_SN = 91,

    [Description(nameof(PIS_SN))]
    PIS_SN = 92,

    [Description(nameof(COFINS_SN))]
    COFINS_SN = 93,

    [Description(nameof(IPI_SN))]
    IPI_SN = 94,

    /// <summary>
    /// Members from here on are out of numeric order: IRRF 30 follows IPI_SN 94. Check the whole
    /// list for a free value before adding a member, since a reused value would make two names
    /// aliases.
    /// </summary>
    [Description(nameof(IRRF))]
    IRRF = 30,

    [Description(nameof(PIS_ST))]
    PIS_ST = 55,

    [Description(nameof(COFINS_ST))]
    COFINS_ST = 65,

    [Description(nameof(INSS))]
    INSS = 80,

    [Description(nameof(II))]
    II = 25,

    [Description(nameof(IOF))]
    IOF = 45,

    [Description(nameof(ICMS_BDEST))]
    ICMS_BDEST = 8,

    [Description(nameof(FECP))]
    FECP = 9,

    /// <summary>
    /// FECP_ST 100 is the code that TipoImpostoUXDome_ICMSST gives its FCP fields.
    /// </summary>
    [Description(nameof(FECP_ST))]
    FECP_ST = 100,

    [Description(nameof(FECP_STR))]
    FECP_STR = 101,

    [Description(nameof(ICMS_EFETIVO))]
    ICMS_EFETIVO = 102,

    [Description(nameof(ICMS_ORIG))]
    ICMS_ORIG = 13,

    [Description(nameof(ICMS_DEST))]
    ICMS_DEST = 14,

    [Description(nameof(ICMS_DIFAL))]
    ICMS_DIFAL = 17,

    [Description(nameof(IPI_E))]
    IPI_E = 21,

    [Description(nameof(ICMS_SUBSTITUTO))]
    ICMS_SUBSTITUTO = 103,

    [Description(nameof(FECP_DIF))]
    FECP_DIF = 104
}
