/*
 * Per-field views of the tax codes. Each member names one displayed field, such as value, base,
 * rate or tax situation, and carries the TipoImposto code of the tax it belongs to. Because
 * several fields share a tax, members within one enum share values and are aliases, so a value
 * can't tell which field it came from. Enum.ToString or GetName may return any of the names
 * sharing that value, and so the Description found through that name may belong to any of them.
 */
using System.ComponentModel;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

/// <summary>
/// All four COFINS fields equal COFINS, 60.
/// </summary>
public enum TipoImpostoUXDome_CONFINS
{
    [Description(nameof(ValorCOFINS))]
    ValorCOFINS = TipoImposto.COFINS,

    [Description(nameof(SituacaoTributariaCOFINS))]
    SituacaoTributariaCOFINS = TipoImposto.COFINS,

    [Description(nameof(BaseCalculoCOFINS))]
    BaseCalculoCOFINS = TipoImposto.COFINS,

    [Description(nameof(AliquotaCOFINS))]
    AliquotaCOFINS = TipoImposto.COFINS
}

/// <summary>
/// Difal fields mix three codes: ICMS_DIFAL 17 for base, rate, value and origin value, ICMS_DEST 14
/// for destination rate and value, and FECP_BDEST 19 for the FCP value.
/// </summary>
public enum TipoImpostoUXDome_Difal
{
    [Description(nameof(ValorBaseICMSDifal))]
    ValorBaseICMSDifal = TipoImposto.ICMS_DIFAL,

    [Description(nameof(AliquotaDestinoICMS))]
    AliquotaDestinoICMS = TipoImposto.ICMS_DEST,

    [Description(nameof(AliquotaICMSDifal))]
    AliquotaICMSDifal = TipoImposto.ICMS_DIFAL,

    [Description(nameof(ValorICMSDifal))]
    ValorICMSDifal = TipoImposto.ICMS_DIFAL,

    [Description(nameof(ValorDestinoICMS))]
    ValorDestinoICMS = TipoImposto.ICMS_DEST,

    [Description(nameof(ValorOrigemICMS))]
    ValorOrigemICMS = TipoImposto.ICMS_DIFAL,

    [Description(nameof(ValorICMSFCP))]
    ValorICMSFCP = TipoImposto.FECP_BDEST
}

/// <summary>
/// All five ICMS fields equal ICMS, 10.
/// </summary>
public enum TipoImpostoUXDome_ICMS
{
    [Description(nameof(ValorBaseICMS))]
    ValorBaseICMS = TipoImposto.ICMS,

    [Description(nameof(ValorICMS))]
    ValorICMS = TipoImposto.ICMS,

    [Description(nameof(SituacaoTributariaICMSTabB))]
    SituacaoTributariaICMSTabB = TipoImposto.ICMS,

    [Description(nameof(BaseCalculoICMS))]
    BaseCalculoICMS = TipoImposto.ICMS,

    [Description(nameof(AliquotaICMS))]
    AliquotaICMS = TipoImposto.ICMS
}

/// <summary>
/// ICMS-ST fields use ICMS_ST 15, while the three FCP-ST fields use FECP_ST 100.
/// </summary>
public enum TipoImpostoUXDome_ICMSST
{
    [Description(nameof(ValorBaseICMSST))]
    ValorBaseICMSST = TipoImposto.ICMS_ST,

    [Description(nameof(ValorICMSST))]
    ValorICMSST = TipoImposto.ICMS_ST,

    [Description(nameof(ValorFCPST))]
    ValorFCPST = TipoImposto.FECP_ST,

    [Description(nameof(BaseCalculoICMSST))]
    BaseCalculoICMSST = TipoImposto.ICMS_ST,

    [Description(nameof(AliquotaICMSST))]
    AliquotaICMSST = TipoImposto.ICMS_ST,

    [Description(nameof(BaseCalculoFCPST))]
    BaseCalculoFCPST = TipoImposto.FECP_ST,

    [Description(nameof(PercentualFCPST))]
    PercentualFCPST = TipoImposto.FECP_ST
}

/// <summary>
/// All three IPI fields equal IPI, 20.
/// </summary>
public enum TipoImpostoUXDome_IPI
{
    [Description(nameof(ValorIPI))]
    ValorIPI = TipoImposto.IPI,

    [Description(nameof(BaseCalculoIPI))]
    BaseCalculoIPI = TipoImposto.IPI,

    [Description(nameof(AliquotaIPI))]
    AliquotaIPI = TipoImposto.IPI
}

/// <summary>
/// All four PIS fields equal PIS, 50.
/// </summary>
public enum TipoImpostoUXDome_PIS
{
    [Description(nameof(ValorPIS))]
    ValorPIS = TipoImposto.PIS,

    [Description(nameof(SituacaoTributariaPIS))]
    SituacaoTributariaPIS = TipoImposto.PIS,

    [Description(nameof(BaseCalculoPIS))]
    BaseCalculoPIS = TipoImposto.PIS,

    [Description(nameof(AliquotaPIS))]
    AliquotaPIS = TipoImposto.PIS
}
