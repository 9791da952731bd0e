/*
 * Identifies a transaction intermediary by CNPJ and name, both plain strings.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class TbcIntermediadorTransacaoView
    {
        public string CnpjIntermediador { get; set; }
        public string NomeIntermediador { get; set; }
    }
}
