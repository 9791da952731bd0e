/*
 * Holds three CFOP code strings, an operation-type number, indicator bytes and an inactive flag,
 * with no navigation properties. Among the codes, only CodigoFiscalExterior may be null.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class CtbLxCaracteristicaCfop
{
    public string? CodigoFiscalExterior { get; set; }

    public string CodigoFiscalInterestadual { get; set; } = null!;

    public string CodigoFiscalOperacao { get; set; } = null!;

    public int CtbTipoOperacao { get; set; }

    public byte? IndicadorCfop { get; set; }

    public byte? IndicadorFiscalTerceiro { get; set; }

    public bool Inativo { get; set; }

    public DateTime? DataParaTransferencia { get; set; }
}
