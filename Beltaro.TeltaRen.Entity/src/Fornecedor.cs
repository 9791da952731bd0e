/*
 * Holds one supplier row: name, codes, tax id, payment condition, type, currency, activity flags,
 * and discount and order minimums, with a required link to its CadastroCliFor record.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Supplier; Fornecedor1 is its name, the same as CadastroCliFor.NomeClifor.
/// </summary>
public partial class Fornecedor
{
    /// <summary>
    /// Fornecedor1 is the name and the only required string; the other codes are nullable.
    /// </summary>
    public string Fornecedor1 { get; set; } = null!;

    public string? Clifor { get; set; }

    public string? CodFornecedor { get; set; }

    public string? CgcCpf { get; set; }

    public string? CondicaoPgto { get; set; }

    public string? Tipo { get; set; }

    public string? SubtipoFornecedor { get; set; }

    public string? Moeda { get; set; }

    public bool Inativo { get; set; }

    public bool? Beneficiador { get; set; }

    public bool? ForneceMateriais { get; set; }

    public bool? ForneceProdAcab { get; set; }

    public bool ForneceMatConsumo { get; set; }

    public bool? ForneceOutros { get; set; }

    public bool IndicaCqfor { get; set; }

    public string? CqforClassificacao { get; set; }

    public bool? IndicaMarkdown { get; set; }

    public bool? IndicaTransportadora { get; set; }

    /// <summary>
    /// An int? here, while DiasDescontoVencimento on FormaPgto and CondSaidasPgtos is a decimal?,
    /// so copying between them needs a conversion.
    /// </summary>
    public int? DiasDescontoVencimento { get; set; }

    public decimal? DescontoVencimento { get; set; }

    public decimal? ValorMinimoPedido { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual CadastroCliFor CadastroCliFor { get; set; } = null!;
}
