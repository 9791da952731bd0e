/*
 * Holds card details for one installment, repeating the Terminal, LancamentoCaixa, CodigoFilial
 * and Parcela values of the LojaVendaParcela it references, whose LojaVendaDadosCartao property
 * points back here.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class LojaVendaDadosCartao
{
    public string Terminal { get; set; } = null!;

    public string LancamentoCaixa { get; set; } = null!;

    public string CodigoFilial { get; set; } = null!;

    public string Parcela { get; set; } = null!;

    public string NumeroInicialCartao { get; set; } = null!;

    public string NumeroFinalCartao { get; set; } = null!;

    public string TitularCartao { get; set; } = null!;

    /// <summary>
    /// Kept as text, so no date format is enforced here.
    /// </summary>
    public string DataExpiracaoCartao { get; set; } = null!;

    public DateTime? DataParaTransferencia { get; set; }

    public virtual LojaVendaParcela LojaVendaParcela { get; set; } = null!;
}
