/*
 * Plain data holder for one fiscal printer document of a store. It holds counters, totals,
 * customer and equipment data, plus collections of the instalment and payment rows that refer to
 * it. It has no logic, and each collection starts as an empty list, so code can loop over it or
 * add to it without a null check.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Fiscal printer document of a store; CodigoFilial and IdDocumentoEcf identify it.
/// </summary>
public partial class LjDocumentoEcf
{
    public string CodigoFilial { get; set; } = null!;

    public int? IdDocumentoEcf { get; set; }

    public string? IdEquipamento { get; set; }

    public string? DenominacaoDocumento { get; set; }

    public int? Coo { get; set; }

    public int? Ccf { get; set; }

    public int? Gnf { get; set; }

    public int? Cdc { get; set; }

    public int? Grg { get; set; }

    public int? Crz { get; set; }

    /// <summary>
    /// Issue time is required, while the end time and the fiscal date may be absent.
    /// </summary>
    public DateTime DataHoraEmissao { get; set; }

    public bool Cancelado { get; set; }

    public string? MfAdicional { get; set; }

    public string? TipoEcf { get; set; }

    public short IdEcf { get; set; }

    public short Ecf { get; set; }

    public decimal? CancAcrescSubtotal { get; set; }

    public string? ChaveCfe { get; set; }

    public string? CnpjArredondar { get; set; }

    public string? CnpjCredenciadora { get; set; }

    public string? CpfCnpjCliente { get; set; }

    public DateTime? DataFiscal { get; set; }

    public DateTime? DataHoraFimEmissao { get; set; }

    /// <summary>
    /// Unlike the other amounts, this one and the three totals below it cannot be null; when unset
    /// they read as 0.
    /// </summary>
    public decimal DescontoSubtotal { get; set; }

    public string? Marca { get; set; }

    public string? Modelo { get; set; }

    public string? NomeCliente { get; set; }

    public byte? NumeroUsuario { get; set; }

    public string? OrdemDescAcresc { get; set; }

    public string? TipoDescontoSubtotal { get; set; }

    public string? Titulo { get; set; }

    public decimal ValorSubtotal { get; set; }

    public decimal ValorTotalLiq { get; set; }

    public decimal ValorTrocoTef { get; set; }

    public string? XmlCfe { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual ICollection<LojaVendaParcela> LojaVendaParcelas { get; set; } = new List<LojaVendaParcela>();

    /// <summary>
    /// Two separate collections of payments refer to this document. Each holds the payments linked
    /// through a different reference, so one payment can sit in either collection or in both.
    /// </summary>
    public virtual ICollection<LojaVendaPgto> LojaVendaPgtoLjDocumentoEcfs { get; set; } = new List<LojaVendaPgto>();

    public virtual ICollection<LojaVendaPgto> LojaVendaPgtoLjDocumentoEcfNavigations { get; set; } = new List<LojaVendaPgto>();
}
