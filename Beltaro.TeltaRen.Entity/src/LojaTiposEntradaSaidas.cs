/*
 * Plain lookup record for an entry or exit type, with its description, indicator and state and
 * interstate nature codes; it has no references to other entities.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class LojaTiposEntradaSaidas
{
    public string TipoEntradaSaida { get; set; } = null!;

    public string DescTipoEntradaSaida { get; set; } = null!;

    public string IndicadorEntradaSaida { get; set; } = null!;

    public DateTime? DataParaTransferencia { get; set; }

    public byte? LxTipoEntradaSaida { get; set; }

    public string CmOperacao { get; set; } = null!;

    public string NaturezaOperacaoEstadual { get; set; } = null!;

    public string NaturezaOperacaoInterestadual { get; set; } = null!;

    /// <summary>
    /// Non-nullable, so a new instance reads 0 until it is set.
    /// </summary>
    public int LxStatusRegistro { get; set; }
}
