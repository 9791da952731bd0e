using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Links an operation purpose to the store operation nature and entry/exit type.
/// </summary>
public partial class NatOpDePara
{
    public int IdOperacaoFinalidade { get; set; }

    public string? NaturezaOperacaoCodigo { get; set; }

    public string? TipoEntradaSaida { get; set; }

    public DateTime? DataParaTransferencia { get; set; }
}
