/*
 * MediatR request holding the values for one LjDocumentoEcf; sending it through IMediator routes
 * it to the handler registered for this type, and that handler's LjDocumentoEcf is what comes
 * back.
 */
using Beltaro.TeltaRen.Entity;
using MediatR;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands;

public class AddLjDocumentoECFCommand : IRequest<LjDocumentoEcf>
{
    /// <summary>
    /// The null! initialiser only silences nullable warnings; the value is still null at runtime
    /// until a caller assigns it.
    /// </summary>
    public string CodigoFilial { get; set; } = null!;

    /// <summary>
    /// These nullable counters stay null when not supplied, while the non-nullable numeric
    /// properties default to zero.
    /// </summary>
    public int? Coo { get; set; }

    public int? Ccf { get; set; }

    public int? Gnf { get; set; }

    public int? Cdc { get; set; }

    public int? Grg { get; set; }

    public int? Crz { get; set; }

    /// <summary>
    /// Left unset, this holds DateTime.MinValue rather than null.
    /// </summary>
    public DateTime DataHoraEmissao { get; set; }

    public bool Cancelado { get; set; }

    public short IdEcf { get; set; }

    public short Ecf { get; set; }

    public decimal? CancAcrescSubtotal { get; set; }

    public string? ChaveCfe { get; set; }

    public string IdEquipamento { get; set; } = string.Empty;

    public string? CnpjArredondar { get; set; }

    public string? CnpjCredenciadora { get; set; }

    public string? CpfCnpjCliente { get; set; }

    public DateTime? DataFiscal { get; set; }

    public DateTime? DataHoraFimEmissao { get; set; }

    public string DenominacaoDocumento { get; set; } = string.Empty;

    public decimal DescontoSubtotal { get; set; }

    /// <summary>
    /// The property is nullable and starts as null, so the null! initialiser changes nothing.
    /// </summary>
    public string? Marca { get; set; } = null!;

    public string? MfAdicional { get; set; } = string.Empty;

    public string? Modelo { get; set; } = null!;

    public string? NomeCliente { get; set; }

    public byte? NumeroUsuario { get; set; }

    public string? OrdemDescAcresc { get; set; } = null!;

    public string? TipoDescontoSubtotal { get; set; } = null!;

    public string TipoEcf { get; set; } = string.Empty;

    public string? Titulo { get; set; } = null!;

    public decimal ValorSubtotal { get; set; }

    public decimal ValorTotalLiq { get; set; }

    public decimal ValorTrocoTef { get; set; }

    public string? XmlCfe { get; set; } = null!;
}
