/*
 * Stores an enum value as a boxed int and exposes it both as the typed member and as its name.
 */
using System;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LxEnum<T> where T : System.Enum
{
    private readonly object _Value;

    public LxEnum(object value)
    {
        // Convert.ToInt32 rounds halves to even, so a double 2.5 stores 2 and 3.5 stores 4; a null
        // argument stores 0.
        _Value = Convert.ToInt32(value);
    }

    /// <summary>
    /// Unboxes the stored int back to T.
    /// </summary>
    public T Codigo { get { return (T)_Value; } }

    /// <summary>
    /// Returns null when the stored int matches no member, for example 7 for an enum that defines
    /// only 0 and 1.
    /// </summary>
    public string Descricao { get { return typeof(T).GetEnumName(_Value); } }
}
