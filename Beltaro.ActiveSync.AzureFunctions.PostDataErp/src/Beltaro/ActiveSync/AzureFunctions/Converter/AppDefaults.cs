using System.Globalization;

namespace Beltaro.ActiveSync.AzureFunctions.Converter;

/// <summary>
/// Defaults shared by the converters. Numbers that arrive as text in the back-office answers are
/// written with the invariant format ("12.50").
/// </summary>
public static class AppDefaults
{
    public static CultureInfo InputCultureInfo { get; } = CultureInfo.InvariantCulture;
}
