/*
 * Nests a Rootobject for one invoice number range with its protocol and receipt ids, series,
 * status, justification and error.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandOutput
{
    public class NFInutilizadasRequest
    {
        public class Rootobject
        {
            public DateTime data { get; set; }
            public string idnfe { get; set; }
            public string idprotocolo { get; set; }
            public string idrecibo { get; set; }
            public int nota_fim { get; set; }
            /// <summary>
            /// nota_ini is a string while nota_fim is an int, so comparing the two ends of the
            /// range needs a conversion first.
            /// </summary>
            public string nota_ini { get; set; }
            public int trans_id { get; set; }
            public int idBeltaro { get; set; }
            public int idMelravia { get; set; }
            public int IdDocSerie { get; set; }
            public byte LxStatusInutilizacao { get; set; }
            public string Justificativa { get; set; }
            public string Erro { get; set; }
        }
    }
}
