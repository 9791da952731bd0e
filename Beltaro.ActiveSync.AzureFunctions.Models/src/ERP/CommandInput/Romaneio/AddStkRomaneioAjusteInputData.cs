/*
 * Shared fields of a stock romaneio adjustment, inherited by both input shapes. Emissao and
 * DataAjuste are non-nullable and read DateTime.MinValue when unset, and the ContagemItem list
 * stays null until assigned.
 */
using System;
using System.Collections.Generic;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.Romaneio;
public class AddStkRomaneioAjusteInputData
{
    public string NomeContagem { get; set; }
    public string Filial { get; set; }
    public DateTime Emissao { get; set; }
    public DateTime DataAjuste { get; set; }
    public string Observacao { get; set; }
    public string Responsavel { get; set; }
    public bool SaldoArmazenado { get; set; }
    public bool ContagemPorAreaFechada { get; set; }
    public List<AddStkRomaneioAjusteItem> ContagemItem { get; set; }
}
