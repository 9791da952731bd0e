/*
 * Header of a store outgoing movement: branch, price table, destination, invoice number and
 * series, issue date, totals, and flags for closed, cancelled, adjustment and return. Its product
 * lines hang off the LojaSaidasProduto collection, which starts as an empty HashSet and so is
 * never null on a new instance.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaSaida
{
    public string RomaneioProduto { get; set; } = null!;

    public string Filial { get; set; } = null!;

    public string CodigoTabPreco { get; set; } = null!;

    public string? TipoEntradaSaida { get; set; }

    public string? FilialDestino { get; set; }

    public string? NumeroNfTransferencia { get; set; }

    public string? Responsavel { get; set; }

    public bool IndicaDevolucao { get; set; }

    public string? FornecedorDevolucao { get; set; }

    public DateTime Emissao { get; set; }

    /// <summary>
    /// QtdeTotal and ValorTotal are stored values; nothing here sums them from LojaSaidasProduto,
    /// so a writer that changes lines must update them as well.
    /// </summary>
    public int? QtdeTotal { get; set; }

    public decimal? ValorTotal { get; set; }

    public decimal? FatorPreco { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string? StatusTransito { get; set; }

    public string SerieNf { get; set; } = null!;

    public string? Obs { get; set; }

    public string NfSaida { get; set; } = null!;

    public bool SaidaEncerrada { get; set; }

    public bool RomaneioAjuste { get; set; }

    public string? MovNfSaida { get; set; }

    public string? MovSerieNf { get; set; }

    public string? MovFilial { get; set; }

    public bool SaidaCancelada { get; set; }

    public string? SugestaoTransferencia { get; set; }

    public byte? LxStatusSaida { get; set; }

    public string? CodigoCliente { get; set; }

    public virtual ICollection<LojaSaidasProduto> LojaSaidasProduto { get; set; } = new HashSet<LojaSaidasProduto>();
}
