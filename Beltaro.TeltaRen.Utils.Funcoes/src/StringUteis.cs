using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Beltaro.TeltaRen.Utils.Funcoes
{
    /// <summary>
    /// Text helpers. Apart from the trim helpers, every method returns a new string and never
    /// changes its input.
    /// </summary>
    public static class StringUteis
    {
        /// <summary>
        /// retorna a string até o tamanho máximo
        /// </summary>
        /// <returns>Retorna a String Limitada</returns>
        public static string ObterTamanhoMaximo(string campo_, int tamanhoMaximo_)
        {
            // Null, empty or whitespace-only input is returned unchanged rather than trimmed. Any
            // other input is trimmed at both ends before its length is checked, so "  abcdef "
            // with a maximum of 4 gives "abcd".
            var resultado = campo_;

            if (!string.IsNullOrWhiteSpace(campo_))
            {
                resultado = campo_.Trim();

                if (campo_.Trim().Length > tamanhoMaximo_)
                {
                    // Trimming again after the cut drops spaces left at the new edge, so the
                    // result can be shorter than the maximum. For example, "ab cd" with a maximum
                    // of 3 gives "ab".
                    resultado = campo_.Trim().Substring(0, tamanhoMaximo_).Trim();
                }
            }

            return resultado;
        }

        /// <summary>
        /// retorna a string apatir de do tamanho maximo - tamanho
        /// </summary>
        /// <returns>Retorna a String Limitada</returns>
        public static string ObterTamanhoMaximoReverso(string campo_, int tamanhoMaximo_)
        {
            var resultado = campo_;

            if (!string.IsNullOrWhiteSpace(campo_))
            {
                resultado = campo_.Trim();

                if (campo_.Trim().Length > tamanhoMaximo_)
                {
                    // Keeps the last characters instead of the first, so "abcdef" with a maximum
                    // of 4 gives "cdef". Spaces left at the new start are trimmed too.
                    resultado = campo_.Trim().Substring(campo_.Trim().Length - tamanhoMaximo_).Trim();
                }
            }

            return resultado;
        }

        /// <summary>
        /// Método que tira os caracteres especiais 
        /// </summary>
        public static string TirarCaracterEspecial(string string_)
        {

            string ret = string.Empty;

            // The two lists are parallel. The symbol at an index here is replaced by the entry at
            // the same index in tirar, so both lists must keep the same length and order.
            List<string> simbolo = new()
            {
                "%",
                "&",
                "Ç",
                "Ã",
                "Õ",
                "Á",
                "É",
                "Ó",
                "Í",
                "Ü",
                "Ú",
                "Ê",
                "Â",
                "Ô",
                "?",
                "!",
                "~",
                "û",
                "Ù",
                "Ì",
                "À",
                "È",
                "Ò",
                "Ñ",
                "½",
                "¼",
                "¾"
            };

            List<string> tirar = new()
            {
                " ",
                "E",
                "C",
                "A",
                "O",
                "A",
                "E",
                "O",
                "I",
                "U",
                "U",
                "E",
                "A",
                "O",
                " ",
                " ",
                " ",
                "u",
                "U",
                "I",
                "A",
                "E",
                "O",
                "N",
                "1/2",
                "1/4",
                "3/4"
            };

            for (int i = 0; i < string_.Length; i++)
            {
                // Each character is uppercased before the lookup, so lowercase accented letters
                // match their uppercase entries.
                int auxIndice = simbolo.IndexOf(string_.Substring(i, 1).ToUpper());

                if (auxIndice >= 0)
                {
                    // A replacement may be longer than one character, for example "½" becomes
                    // "1/2", so the output length can differ from the input length.
                    ret += tirar[auxIndice];
                }
                else
                {
                    // Characters not in the list are still copied in uppercase.
                    ret += string_.Substring(i, 1).ToUpper();
                }
            }

            return ret;
        }

        /// <summary>
        /// Remove espaços à direita caso a string não seja nula, vazia ou só de espaços; caso contrário retorna null.
        /// </summary>
        public static string TrimEndIfNotNull(this string input)
        {
            // Null, empty and whitespace-only input all return null, not an empty string.
            if (!string.IsNullOrEmpty(input) && !string.IsNullOrWhiteSpace(input))
            {
                return input.TrimEnd();
            }
            return null;
        }

        /// <summary>
        /// Aplica TrimEnd em todas as propriedades de string de um objeto.
        /// </summary>
        /// <param name="obj">O objeto cujas propriedades de string serão trimadas</param>
        public static void TrimStringProperties<T>(this T obj)
        {
            if (obj == null) return;

            // Obtemos todas as propriedades públicas graváveis que são do tipo string
            var stringProperties = typeof(T).GetProperties()
                .Where(p => p.PropertyType == typeof(string) && p.CanRead && p.CanWrite);

            foreach (var property in stringProperties)
            {
                // Obtém o valor original
                string value = property.GetValue(obj) as string;

                // Se o valor não for nulo, aplica o TrimEnd
                if (value != null)
                {
                    var newVal = value.TrimEnd();
                    // Writes back only when trimming changed the value, so setters of unchanged
                    // properties are never invoked.
                    if (value != newVal)
                    {
                        property.SetValue(obj, newVal);
                    }
                }
            }
        }
    }
}
