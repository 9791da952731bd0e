/*
 * Derives hexadecimal codes from random GUIDs by XOR-folding their 16 bytes into one 32-bit value.
 */
namespace Beltaro.TeltaRen.Domain.Helpers;

public static class SequenceHelper
{
    public static string GenLancamentoCaixa()
    {
        // The modulo keeps the value below 100,000,000, so the hex text has at most 7 digits.
        return (GetNextSequence() % 100_000_000u).ToString("X");
    }

    public static string GenNextTicket()
    {
        return GetNextSequence().ToString("X");
    }

    private static uint GetNextSequence()
    {
        byte[] bytes = Guid.NewGuid().ToByteArray();
        return BitConverter.ToUInt32(bytes, 0)
               ^ BitConverter.ToUInt32(bytes, 4)
               ^ BitConverter.ToUInt32(bytes, 8)
               ^ BitConverter.ToUInt32(bytes, 12);
    }
}
