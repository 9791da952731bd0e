/*
 * One payment entry of a store invoice: means of payment, amount, movement date and a byte
 * Sequencial limited to 0 to 255. It also holds a cancellation flag, an optional hash and a
 * non-nullable invoice link that stays null until it is loaded or assigned.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaNotaFiscalPagamento
{
    public int IdNfPagamento { get; set; }

    public string CodigoFilial { get; set; } = null!;

    public string NfNumero { get; set; } = null!;

    public string SerieNf { get; set; } = null!;

    public byte Sequencial { get; set; }

    public string? DenominacaoDocumento { get; set; }

    public DateTime DataMovimento { get; set; }

    public string MeioPagamento { get; set; } = null!;

    public decimal Valor { get; set; }

    public bool NotaCancelada { get; set; }

    /// <summary>
    /// Indicador de nota da Venda Sicupom
    /// </summary>
    public bool NfVendaCf { get; set; }

    public byte[]? LxHash { get; set; }

    public virtual LojaNotaFiscal LojaNotaFiscal { get; set; } = null!;
}
