/*
 * Describes one tax: its code, its description, whether it applies after surcharges and after
 * discounts, and its incidence wrapped in an LxEnum.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LcfImpostoView
{
    public LcfImpostoView()
    {
        // Starts at the Incidencia value 0, so Codigo and Descricao can be read before mapping;
        // Descricao is null if no member has the value 0.
        this.LxIncidencia = new(default(Incidencia));
    }
    public string? CodImposto { get; set; }

    public string? DescImposto { get; set; }

    public bool IncideAposAcrescimo { get; set; }

    public bool IncideAposDesconto { get; set; }

    public LxEnum<Incidencia> LxIncidencia { get; set; }
}
