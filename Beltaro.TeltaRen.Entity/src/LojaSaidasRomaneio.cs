/*
 * Header of a store outgoing packing list: current and previous status, responsible people, price
 * table, an approval-request flag, a rejection reason and a return date. Its product lines hang
 * off an initially empty collection.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaSaidasRomaneio
{
    public string RomaneioProduto { get; set; } = null!;

    public string Filial { get; set; } = null!;

    public string? NomeClifor { get; set; }

    public DateTime Emissao { get; set; }

    public short IdRomaneioStatus { get; set; }

    /// <summary>
    /// IdRomaneioStatusLast has no navigation, and nothing here copies the previous status into it
    /// when IdRomaneioStatus changes.
    /// </summary>
    public short? IdRomaneioStatusLast { get; set; }

    public string? TipoEntradaSaida { get; set; }

    public string Responsavel { get; set; } = null!;

    public string CodigoTabPreco { get; set; } = null!;

    public bool SolicitaAprovacao { get; set; }

    public string? ResponsavelMatriz { get; set; }

    /// <summary>
    /// DataParaTransferencia is non-nullable here, unlike most classes nearby, so an unset value is
    /// default(DateTime) rather than null.
    /// </summary>
    public DateTime DataParaTransferencia { get; set; }

    public string? JustificativaRejeicao { get; set; }

    public DateTime? RetornoLoja { get; set; }

    /// <summary>
    /// Agrupa a NF Saída caso o cliente seja o mesmo no momento do faturamento
    /// </summary>
    public short AgrupamentoNf { get; set; }

    public virtual LjRomaneioStatus IdRomaneioStatusNavigation { get; set; } = null!;

    public virtual ICollection<LojaSaidasRomaneioProduto> LojaSaidasRomaneioProdutos { get; set; } = new HashSet<LojaSaidasRomaneioProduto>();
}
