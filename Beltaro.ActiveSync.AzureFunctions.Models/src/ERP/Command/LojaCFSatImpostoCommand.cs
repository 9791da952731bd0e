/*
 * One tax line of a LojaCfSat item, held in LojaCfSatItemCommand.LojaCfSatImpostos.
 * NomeImpostoSefaz starts as an empty string, so a new instance holds no null there until
 * something assigns one.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class LojaCfSatImpostoCommand
{
    public decimal TaxaImposto { get; set; }

    public decimal ValorImposto { get; set; }

    public decimal BaseImposto { get; set; }

    public string NomeImpostoSefaz { get; set; } = string.Empty;

    public decimal? ValorContabil { get; set; }

    public decimal? ValorImpostoIsento { get; set; }

    public decimal? ValorImpostoNaoTributavel { get; set; }

    public decimal? ValorImpostoOutros { get; set; }

    public decimal? TaxaImpostoLf { get; set; }

    public decimal? ValorImpostoLf { get; set; }

    public decimal? BaseImpostoLf { get; set; }
}
