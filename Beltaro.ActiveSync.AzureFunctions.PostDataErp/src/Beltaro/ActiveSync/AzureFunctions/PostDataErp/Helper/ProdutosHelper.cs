/*
 * Builds product keys by joining product, colour and size codes and then removing every space from
 * the result.
 */
using System;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Helper
{
    public static class ProdutosHelper
    {
        public static string GenerateSku(string produto, string codigoCor, string tamanhoGrade, int valorParametroBarra)
        {
            // The parameter picks which parts are joined; for example, produto "AB 1", cor "02"
            // and grade "M" with 3 give "AB1M", and any value other than 1, 2 or 3 gives the
            // product alone.
            var sku = valorParametroBarra switch
            {
                1 => produto + codigoCor + tamanhoGrade,
                2 => produto + codigoCor,
                3 => produto + tamanhoGrade,
                4 => produto,
                _ => produto,
            };

            return sku.Replace(" ", "");
        }

        public static string GenerateChaveFoto(string produto, string codigoCor, string tamanhoGrade)
        {
            var chaveFoto = produto;

            // Blank colour or size codes are skipped here, while GenerateSku appends its parts
            // whatever they hold.
            if (!string.IsNullOrWhiteSpace(codigoCor)) chaveFoto += codigoCor;

            if (!string.IsNullOrWhiteSpace(tamanhoGrade)) chaveFoto += tamanhoGrade;

            return chaveFoto.Replace(" ", string.Empty);
        }
    }
}
