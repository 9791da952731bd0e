/*
 * A standalone row with no navigation properties. It keeps separate IndicaCbs and IndicaIbs flags
 * and a separate nullable validity window for each of CBS and IBS.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_RT_CREDITO_PRESUMIDO.
/// </summary>
public partial class LcfRtCreditoPresumido
{
    public int IdCreditoPresumido { get; set; }

    public bool ApropriaDfe { get; set; }

    public bool ApropriaEvento { get; set; }

    public int? CodCreditoPresumido { get; set; }

    public bool DeduzValorTotal { get; set; }

    public string? DescCreditoPresumido { get; set; }

    public bool Inativo { get; set; }

    public bool IndicaCbs { get; set; }

    public bool IndicaIbs { get; set; }

    /// <summary>
    /// The four dates are independent: nothing here links the IBS window to the CBS one or to the
    /// Indica flags.
    /// </summary>
    public DateTime? VigenciaAteCbs { get; set; }

    public DateTime? VigenciaAteIbs { get; set; }

    public DateTime? VigenciaDeCbs { get; set; }

    public DateTime? VigenciaDeIbs { get; set; }
}
