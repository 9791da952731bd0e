/*
 * Stores one ValorConfig with its DataAlteracao. It repeats the program and config ids of the
 * CrmFidProgramaConfigValor it points to through IdF.
 */
using System;

namespace Beltaro.NeoX.Entity;

public class CrmFidProgramaConfigValorLog
{
    public int IdBeltaro { get; set; }

    public int IdFidPrograma { get; set; }

    public int IdFidConfig { get; set; }

    public DateTime DataAlteracao { get; set; }

    public string ValorConfig { get; set; } = null!;

    public virtual CrmFidProgramaConfigValor IdF { get; set; } = null!;
}
