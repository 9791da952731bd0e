/*
 * Nests a Rootobject that carries one invoice XML with its operation type, issuer code, order
 * codes and the IdBeltaro and IdMelravia ids.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandOutput
{
    public class ListaFaturamentosNFeRequest
    {
        public class Rootobject
        {
            public string Tipo_Operacao { get; set; }
            public string Cod_Emissor { get; set; }
            public string Xml { get; set; }
            public int IdBeltaro { get; set; }
            public int IdMelravia { get; set; }
            public string Cod_PedidoV { get; set; }
            public string Cod_PedidoV_Ref { get; set; }
        }
    }
}
