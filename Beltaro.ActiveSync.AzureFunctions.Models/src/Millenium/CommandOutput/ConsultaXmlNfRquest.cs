/*
 * Shapes an object holding a list of values, each with a list of XML strings, tagged with
 * idBeltaro and idGpcon.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandOutput
{
    public class ConsultaXmlNfRquest
    {
        public List<Value> value { get; set; }
        public int idBeltaro { get; set; }
        public int idGpcon { get; set; }

        public class Value
        {
            public List<Xmls> xmls { get; set; }
        }
        public class Xmls
        {
            public string xml { get; set; }
        }
    }
}
