/*
 * One item of an incoming note, held in EntradasCommand.EntradasItemCommands, with its own
 * EntradasImpostoCommands list of tax lines. Quantities and prices are nullable decimals, so a
 * missing QtdeItem or PrecoUnitario stays null, and no item total is computed here from price
 * times quantity.
 */
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class EntradasItemCommand
{
    public string CodigoFiscalOperacao { get; set; }

    public string CodigoItem { get; set; }

    public decimal? DescontoItem { get; set; }

    public string DescricaoItem { get; set; }

    public decimal? Peso { get; set; }

    public decimal? PrecoUnitario { get; set; }

    public decimal? QtdeDevolvida { get; set; }

    public decimal? QtdeItem { get; set; }

    public decimal? ValorEncargos { get; set; }

    public short? ItemNfe { get; set; }

    public int? IdCestNcm { get; set; }

    public string CodCest { get; set; }

    public string DescCest { get; set; }

    public string TributIcms { get; set; }

    public decimal? ValorFrete { get; set; }

    public decimal? ValorSeguro { get; set; }

    public string CodClassifFiscal { get; set; }

    public string Unidade { get; set; }
    public virtual List<EntradasImpostoCommand> EntradasImpostoCommands { get; set; }

}
