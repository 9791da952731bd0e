/*
 * Maps retail customer values, given as upper-case labels or numeric codes, to short codes; any
 * unmatched value, null included, falls to each switch's default arm.
 */
namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Helper
{
    public static class ClientesVarejoHelper
    {
        public static string GetEstadoCivil(string estadoCivil)
        {
            // Matching is case-sensitive, so lower-case "casado_a" maps to "3" just like any value
            // that is neither single nor married.
            return estadoCivil switch
            {
                "SOLTEIRO_A" => "1",
                "1" => "1",
                "CASADO_A" => "2",
                "2" => "2",
                _ => "3",
            };
        }

        public static string GetTipoSexo(string tipoSexo)
        {
            return tipoSexo switch
            {
                "M" => "M",
                "MASCULINO" => "M",
                "1" => "M",
                "F" => "F",
                "FEMININO" => "F",
                "2" => "F",
                _ => "I",
            };
        }

        public static string GetTipoTelefone(string tipoTelefone)
        {
            // Unlike the other two mappings there is no numeric alias here, and an unknown type
            // returns an empty string instead of a code.
            return tipoTelefone switch
            {
                "RESIDENCIAL" => "R",
                "COMERCIAL" => "C",
                "CELULAR" => "L",
                _ => string.Empty,
            };
        }
    }
}
