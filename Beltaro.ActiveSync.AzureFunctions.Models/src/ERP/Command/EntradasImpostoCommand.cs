/*
 * One tax line of an entry item, holding three base, rate and value triplets: the plain triplet is
 * non-nullable and reads 0 when unset, while the Calc and Espelho triplets are nullable, and no
 * value is derived from another.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class EntradasImpostoCommand
{
    public decimal BaseImposto { get; set; }

    public decimal TaxaImposto { get; set; }

    public decimal ValorImposto { get; set; }

    public decimal? BaseImpostoCalc { get; set; }

    public decimal? TaxaImpostoCalc { get; set; }

    public decimal? ValorImpostoCalc { get; set; }

    public decimal? BaseImpostoEspelho { get; set; }

    public decimal? TaxaImpostoEspelho { get; set; }

    public decimal? ValorImpostoEspelho { get; set; }

    public decimal? IcmsPresumido { get; set; }

    public string NomeImposto { get; set; }

    public string CodSituacaoTributaria { get; set; }

    public decimal PorcMargemAgregada { get; set; }
}
