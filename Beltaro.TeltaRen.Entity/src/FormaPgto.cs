/*
 * Holds one payment condition: discounts, charges and their billing flags, early-payment discount,
 * instalment-plan limits, and rounding and document settings. Its instalment rows are in
 * FormaPgtoParcelas, and the wholesale customers that use it are in ClientesAtacados.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Payment condition; CondicaoPgto is the code. Its instalments are in FormaPgtoParcela.
/// </summary>
public partial class FormaPgto
{
    public string CondicaoPgto { get; set; } = null!;

    public string? TipoCondicao { get; set; }

    public string? DescCondPgto { get; set; }

    /// <summary>
    /// A separate nullable field; nothing here ties it to the number of FormaPgtoParcelas rows.
    /// </summary>
    public int? NumeroParcelas { get; set; }

    public decimal? Desconto { get; set; }

    public decimal? Encargo { get; set; }

    public decimal? DescontoItem { get; set; }

    /// <summary>
    /// Each of these three flags sits beside its matching nullable value above: Desconto, Encargo
    /// and DescontoItem.
    /// </summary>
    public bool DescontoFaturamento { get; set; }

    public bool EncargoFaturamento { get; set; }

    public bool DescontoItemFaturamento { get; set; }

    public decimal? DiasDescontoVencimento { get; set; }

    public decimal? DescontoVencimento { get; set; }

    public bool ExclusivoBeltaro { get; set; }

    public bool CondicaoEspecial { get; set; }

    public decimal? ValorMinimoParcelamento { get; set; }

    public decimal? ValorMaximoParcelamento { get; set; }

    public int? NovoParcelamentoMinimo { get; set; }

    public int? NovoParcelamentoMaximo { get; set; }

    public bool IncideSobrePreco { get; set; }

    public decimal? PorcAntecipacao { get; set; }

    public bool IndicaParcelasIguais { get; set; }

    /// <summary>
    /// The rounding settings are nullable bytes, limited to 0 to 255.
    /// </summary>
    public byte? ParcelaArredMenor { get; set; }

    public byte? ParcelaArredMaior { get; set; }

    public int? LxTipoDocumento { get; set; }

    public string? CondPgtoEntrada { get; set; }

    public bool IndicaNaoEnvioBordero { get; set; }

    public bool? PorTipoPgto { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// Starts empty on a new condition. Instalments refer back by CondicaoPgto.
    /// </summary>
    public virtual ICollection<FormaPgtoParcela> FormaPgtoParcelas { get; set; } = new List<FormaPgtoParcela>();

    public virtual ICollection<ClientesAtacado> ClientesAtacados { get; set; } = new List<ClientesAtacado>();
}
