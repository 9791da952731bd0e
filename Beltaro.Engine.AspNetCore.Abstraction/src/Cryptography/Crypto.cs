// Stand-in for the maker's password cipher, which is not known: a stored password is the Base64 of its UTF-8 text.
using System;
using System.Text;

namespace Beltaro.Engine.AspNetCore.Cryptography
{
    public static class Crypto
    {
        /// <summary>
        /// Turns a stored password back into its plain text. The stored form is the Base64 of the
        /// text's UTF-8 bytes; a value that is not Base64 yields null, so it matches no password.
        /// </summary>
        public static string Desencripta(string valor)
        {
            var bytes = new byte[valor.Length];
            return Convert.TryFromBase64String(valor, bytes, out var tamanho)
                ? Encoding.UTF8.GetString(bytes, 0, tamanho)
                : null;
        }
    }
}
