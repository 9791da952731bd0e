/*
 * Holds one CtbFechamento row with company, branch code, dates, type and user, optional lot,
 * movement and tax codes, and its Filial.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class CtbFechamento
{
    public int Empresa { get; set; }

    public string CodFilial { get; set; } = null!;

    public DateTime DataFechamento { get; set; }

    public string TipoFechamento { get; set; } = null!;

    public string Usuario { get; set; } = null!;

    public bool Inativo { get; set; }

    public DateTime DataMov { get; set; }

    public string CodRepresentante { get; set; } = null!;

    public int? LoteLancamento { get; set; }

    public byte? TipoMovimento { get; set; }

    public byte? IdImposto { get; set; }

    /// <summary>
    /// Unlike most navigations here, this is not virtual, and it reads null until assigned.
    /// </summary>
    public Filial Filial { get; set; } = null!;
}
