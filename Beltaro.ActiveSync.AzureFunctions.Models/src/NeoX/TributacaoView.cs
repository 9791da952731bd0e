/*
 * Three tax-classification wrappers, each pairing an enum Codigo from Enumerators with a
 * Descricao. A missing Codigo keeps the enum's default, the value 0.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LxTipoItem
    {
        public TipoItem Codigo { get; set; }
        public string? Descricao { get; set; }
    }

    public class LxIncidencia
    {
        public Incidencia Codigo { get; set; }
        public string? Descricao { get; set; }
    }

    public class LxTipoFiscal
    {
        public TipoFiscal Codigo { get; set; }
        public string? Descricao { get; set; }
    }
}
