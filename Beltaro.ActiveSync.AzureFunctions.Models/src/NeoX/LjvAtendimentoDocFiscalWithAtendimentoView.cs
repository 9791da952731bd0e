/*
 * Extends the fiscal document view with its parent sale, typed as LjvAtendimentoInDocView.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvAtendimentoDocFiscalWithAtendimentoView: LjvAtendimentoDocFiscalView
    {
        public LjvAtendimentoInDocView LjvAtendimento { get; set; }
    }
}
