namespace Beltaro.NeoX.Domain.Utils;

public static class StringExtensions
{
    /// <summary>
    /// Null becomes an empty string instead of throwing.
    /// </summary>
    public static string SafeTrim(this string value)
    {
        return value?.Trim() ?? string.Empty;
    }

    /// <summary>
    /// Trims only the end, and only the listed spaces; leading spaces, tabs and line breaks stay.
    /// </summary>
    public static string SafeTrimUnicode(this string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return string.Empty;
        }
        char[] trimChars = {
            '\u0020', // Espaço comum
            '\u00A0', // Espaço sem quebra
            '\u2000', // En Quad
            '\u2001', // Em Quad
            '\u2002', // En Space
            '\u2003', // Em Space
            '\u2004', // Three-Per-Em Space
            '\u2005', // Four-Per-Em Space
            '\u2006', // Six-Per-Em Space
            '\u2007', // Figure Space
            '\u2008', // Punctuation Space
            '\u2009', // Thin Space
            '\u200A', // Hair Space
            '\u202F', // Narrow No-Break Space
            '\u205F', // Medium Mathematical Space
            '\u3000'  // Ideographic Space
        };

        return value.TrimEnd(trimChars);
    }

    /// <summary>
    /// False when either side is null, even when both are. Surrounding whitespace and letter case
    /// are ignored.
    /// </summary>
    public static bool IsEqualTo(this string source, string target)
    {
        if (source == null || target == null)
            return false;

        // Aplica o Trim tradicional
        string cleanSource = source.Trim();
        string cleanTarget = target.Trim();

        // Compara ignorando maiúsculas e minúsculas
        return string.Equals(cleanSource, cleanTarget, StringComparison.OrdinalIgnoreCase);
    }
}
