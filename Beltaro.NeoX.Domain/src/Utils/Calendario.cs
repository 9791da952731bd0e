namespace Beltaro.NeoX.Domain.Utils;

/// <summary>
/// Dates and times as the stores keep them: Brasília time, and weekdays numbered 1 (Sunday) to
/// 7 (Saturday).
/// </summary>
public static class Calendario
{
    private static readonly TimeZoneInfo Brasilia = TimeZoneInfo.FindSystemTimeZoneById("America/Sao_Paulo");

    /// <summary>
    /// The current date and time in Brasília.
    /// </summary>
    public static DateTime GetDataHoraBrasilia()
    {
        return TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, Brasilia);
    }

    /// <summary>
    /// A Brasília date and time as UTC.
    /// </summary>
    public static DateTime ConvertToUtc(DateTime dataHoraBrasilia)
    {
        return TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(dataHoraBrasilia, DateTimeKind.Unspecified), Brasilia);
    }

    /// <summary>
    /// The weekday of a day number, 1 (Sunday) to 7 (Saturday).
    /// </summary>
    public static DayOfWeek GetDiaDaSemana(int numero)
    {
        return (DayOfWeek)(numero - 1);
    }

    /// <summary>
    /// The day number of a weekday, 1 (Sunday) to 7 (Saturday).
    /// </summary>
    public static int GetDiaDaSemanaNumero(DayOfWeek diaDaSemana)
    {
        return (int)diaDaSemana + 1;
    }
}
