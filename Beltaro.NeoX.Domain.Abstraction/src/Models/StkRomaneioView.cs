/*
 * Top-level romaneio view grouping the movement date, status and optional nested views.
 */
using Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class StkRomaneioView
{
    public StkRomaneioView()
    {
        // Only StkRomaneioNf is pre-created; the other nested views start null.
        StkRomaneioNf = new StkRomaneioNfView();
    }

    public long IdStkRomaneio { get; set; }
    public DateTime? DataStkMov { get; set; }
    public StkRomaneioNfView? StkRomaneioNf { get; set; }

    /// <summary>
    /// Status is a plain nullable int here, apart from the enum wrapper inside StkRomaneioNf.
    /// </summary>
    public int? LxStatusRomaneio { get; set; }

    public LcfOperacaoFinalidadeView? LcfOperacaoFinalidades { get; set; }
    public StkRomaneioAjusteView? StkRomaneioAjustes { get; set; }
}
