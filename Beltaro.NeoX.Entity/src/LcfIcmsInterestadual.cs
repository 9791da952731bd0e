/*
 * Holds one LCF_ICMS_INTERESTADUAL rate row for an origin and destination state pair, valid from
 * VigenciaDe to VigenciaAte, using plain keys and no navigations.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_ICMS_INTERESTADUAL.
/// </summary>
public partial class LcfIcmsInterestadual
{
    public int IdIcmsInterestadual { get; set; }

    public decimal? AliquotaDicms { get; set; }

    public decimal? AliquotaDicmsImp { get; set; }

    public decimal? AliquotaIcmsInterestadual { get; set; }

    public decimal? AliquotaIcmsInterestadualImp { get; set; }

    public int? IdBeltaroLocal { get; set; }

    public int? IdUfDestino { get; set; }

    public int? IdUfOrigem { get; set; }

    public bool Inativo { get; set; }

    /// <summary>
    /// Null leaves the period open-ended, whereas VigenciaDe is always present.
    /// </summary>
    public DateTime? VigenciaAte { get; set; }

    public DateTime VigenciaDe { get; set; }
}
