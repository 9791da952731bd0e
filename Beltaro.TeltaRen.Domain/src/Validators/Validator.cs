/*
 * Holds an internal static check that takes a CgcCpf string and a tipoPfPj flag.
 */
namespace Beltaro.TeltaRen.Domain.Validators;

public class Validator
{
    internal static bool ValidaCgcCpf(string cgcCpf, bool tipoPfPj)
    {
        return true;
    }
}
