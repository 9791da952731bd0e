/*
 * Holds three independent membership checks for nullable numeric codes. Each method compares its
 * argument against a fixed set of accepted values and returns whether it matched. The methods
 * share no state and can be called in any order.
 */
namespace Beltaro.TeltaRen.Utils.Funcoes
{
    public static class NotasFiscaisUteis
    {
        /// <summary>
        /// Accepts 1 to 6 and 42, 49, 50, 52, 59 and 70. For example, 42 returns true and 7 returns
        /// false. A null argument fails every lifted comparison, so it returns false.
        /// </summary>
        public static bool StatusNfeValido(short? statusNfe)
        {
            // The leading zeros in 01 to 06 are ordinary decimal literals, since C# has no octal
            // literals.
            if (statusNfe == 01)
            {
                return true;
            }
            else if (statusNfe == 02)
            {
                return true;
            }
            else if (statusNfe == 03)
            {
                return true;
            }
            else if (statusNfe == 04)
            {
                return true;
            }
            else if (statusNfe == 05)
            {
                return true;
            }
            else if (statusNfe == 06)
            {
                return true;
            }
            else if (statusNfe == 42)
            {
                return true;
            }
            else if (statusNfe == 49)
            {
                return true;
            }
            else if (statusNfe == 50)
            {
                return true;
            }
            else if (statusNfe == 52)
            {
                return true;
            }
            else if (statusNfe == 59)
            {
                return true;
            }
            else
            {
                // This is the last accepted value, so anything left, including null, yields false
                // here.
                return statusNfe == 70;
            }
        }

        /// <summary>
        /// Accepts 0 through 4 and 9, so 5 to 8 return false. Null also returns false, because
        /// comparing a null nullable with a value is false.
        /// </summary>
        public static bool FretePagarValido(byte? fretePagar)
        {
            if (fretePagar == 0)
            {
                return true;
            }
            else if (fretePagar == 1)
            {
                return true;
            }
            else if (fretePagar == 2)
            {
                return true;
            }
            else if (fretePagar == 3)
            {
                return true;
            }
            else if (fretePagar == 4)
            {
                return true;
            }
            else
            {
                return fretePagar == 9;
            }
        }
        /// <summary>
        /// Accepts 0 to 3, 5 and 9. The value 4 is not in the set, so it returns false, as does
        /// null.
        /// </summary>
        public static bool IndicaPresencaCompradorValido(byte? indicaPresencaComprador)
        {
            if (indicaPresencaComprador == 0)
            {
                return true;
            }
            else if (indicaPresencaComprador == 1)
            {
                return true;
            }
            else if (indicaPresencaComprador == 2)
            {
                return true;
            }
            else if (indicaPresencaComprador == 3)
            {
                return true;
            }
            else if (indicaPresencaComprador == 5)
            {
                return true;
            }
            else
            {
                return indicaPresencaComprador == 9;
            }
        }


    }
}
