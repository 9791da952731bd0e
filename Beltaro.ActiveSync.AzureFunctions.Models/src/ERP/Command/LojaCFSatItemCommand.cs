/*
 * One item of a LojaCfSat document, with its tax lines in LojaCfSatImpostos, which stays null
 * until assigned. QtdeItem is an int here, unlike the decimal quantity of EntradasItemCommand, so
 * a fractional quantity cannot be carried.
 */
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class LojaCfSatItemCommand
{
    public short itemcfe { get; set; }

    public int QtdeItem { get; set; }

    public string CodigoBarra { get; set; }

    public decimal PrecoUnitario { get; set; }

    public decimal? DescontoItem { get; set; }

    public decimal? PesoLiquido { get; set; }

    public string TributIcms { get; set; }

    public string CodigoFiscalOperacao { get; set; }

    public string CodigoItem { get; set; }

    public string DescricaoItem { get; set; }

    public decimal? Encargos { get; set; }

    public string ObsItem { get; set; }

    public decimal? ValorEncargos { get; set; }

    public decimal? ValorDescontos { get; set; }

    public decimal? ValorAproxImpostos { get; set; }

    public decimal? PorcentagemItemRateio { get; set; }

    public virtual ICollection<LojaCfSatImpostoCommand> LojaCfSatImpostos { get; set; }
}
