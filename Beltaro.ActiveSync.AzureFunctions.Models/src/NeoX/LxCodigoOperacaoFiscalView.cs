/*
 * Single-member view whose MovimentaEstoque flag reads false when unset.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LxCodigoOperacaoFiscalView
    {
        public bool MovimentaEstoque { get; set; }
    }
}
