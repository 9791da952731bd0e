/*
 * Holds a credit contract: limits, TaxaJuros and TaxaMulta, installment and due-date rules, a
 * validity range and status bytes. Dependents, history notes, limit logs and FinReceberFatura rows
 * hang off it as collections, each created empty in the constructor. FinContratoCreditoDependente,
 * FinContratoCreditoHistorico and FinContratoCreditoLimiteLog each carry a required
 * IdContratoCreditoNavigation back to this type.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTRATO_CREDITO.
/// </summary>
public partial class FinContratoCredito
{
    public FinContratoCredito()
    {
        FinContratoCreditoDependentes = new HashSet<FinContratoCreditoDependente>();
        FinContratoCreditoHistoricos = new HashSet<FinContratoCreditoHistorico>();
        FinContratoCreditoLimiteLogs = new HashSet<FinContratoCreditoLimiteLog>();
        FinReceberFaturas = new HashSet<FinReceberFatura>();
    }

    public int IdContratoCredito { get; set; }

    public int? CarenciaVencimento { get; set; }

    /// <summary>
    /// Non-nullable: an unset value is DateTime.MinValue, not null.
    /// </summary>
    public DateTime DataCadastro { get; set; }

    public DateTime? DataReferencia { get; set; }

    public string? DescContratoCredito { get; set; }

    public string? DescricaoOperacao { get; set; }

    public int? DiaVencimentoFixo { get; set; }

    public int? DiasEntreParcelas { get; set; }

    public int? IdDocumentoTipo { get; set; }

    public int? IdFilialPfj { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdPfjResponsavel { get; set; }

    /// <summary>
    /// LimiteCreditoSaldo and LimiteCreditoTotal are separate nullable values; nothing here keeps
    /// the saldo at or below the total.
    /// </summary>
    public decimal? LimiteCreditoSaldo { get; set; }

    public decimal? LimiteCreditoTotal { get; set; }

    public byte? LxClassificaoContratoCredito { get; set; }

    public byte? LxStatusContratoCredito { get; set; }

    public byte? LxTipoContratoCredito { get; set; }

    public byte? LxTipoVencimento { get; set; }

    public string NumeroContrato { get; set; } = null!;

    public string? ObsEndereco { get; set; }

    public string? Observacao { get; set; }

    /// <summary>
    /// Defaults to 0 when unset; there is no range check here.
    /// </summary>
    public int QtdeMaxParcelas { get; set; }

    public decimal? TaxaJuros { get; set; }

    public decimal? TaxaMulta { get; set; }

    /// <summary>
    /// Both ends of the validity range are nullable, and nothing checks that VigenciaInicial comes
    /// before VigenciaFinal.
    /// </summary>
    public DateTime? VigenciaFinal { get; set; }

    public DateTime? VigenciaInicial { get; set; }

    public virtual ICollection<FinContratoCreditoDependente> FinContratoCreditoDependentes { get; set; }

    public virtual ICollection<FinContratoCreditoHistorico> FinContratoCreditoHistoricos { get; set; }

    public virtual ICollection<FinContratoCreditoLimiteLog> FinContratoCreditoLimiteLogs { get; set; }

    public virtual ICollection<FinReceberFatura> FinReceberFaturas { get; set; }
}
