using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Retail customer type, tied to a third-party fiscal indicator.
/// </summary>
public partial class ClienteVarTipo
{
    public string TipoVarejo { get; set; } = null!;

    public byte? IndicadorFiscalTerceiro { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual CtbLxIndicadorFiscalTerceiro? IndicadorFiscalTerceiroNavigation { get; set; }

    public virtual ICollection<ClientesVarejo> ClientesVarejos { get; set; } = new List<ClientesVarejo>();
}
