namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome;

/// <summary>
/// Text helpers of the Dome profiles.
/// </summary>
public static class DomeStringExtensions
{
    /// <summary>
    /// The text without surrounding blanks, or an empty text for null.
    /// </summary>
    public static string ToStringTrimOrEmpty(this string value) => value?.Trim() ?? string.Empty;

    /// <summary>
    /// The digits of the text read as a number ("12.345-6" gives 123456); null when there are no
    /// digits or they do not fit an int.
    /// </summary>
    public static int? StringOnlyNumbers(this string value)
    {
        var digitos = new string((value ?? string.Empty).Where(char.IsDigit).ToArray());
        return int.TryParse(digitos, out var numero) ? numero : null;
    }
}
