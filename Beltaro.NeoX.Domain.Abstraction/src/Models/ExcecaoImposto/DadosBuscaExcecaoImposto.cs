/*
 * Groups the optional criteria for looking up a tax exception. Every member is nullable, so an
 * unset criterion is null rather than 0.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models.ExcecaoImposto;

public class DadosBuscaExcecaoImposto
{
    public short? IdCfopExterior { get; set; }

    public short? IdCfopInterestadual { get; set; }

    public short? IdCfopObrigatorio { get; set; }

    public short? IdClassifFinal { get; set; }

    public short? IdClassifInicial { get; set; }

    /// <summary>
    /// The ids use byte, short or int widths, which bounds their values; IdOrigemMercadoria, as a
    /// byte, holds 0 to 255.
    /// </summary>
    public byte? IdOrigemMercadoria { get; set; }

    public int? IdBeneficioFiscal { get; set; }

    public int? IdEnquadramentoLegal { get; set; }

    public int? IdMotivoDesoneracao { get; set; }

    public int? IdNaturezaReceita { get; set; }

    public int? IdFilialPfj { get; set; }

    public int? IdTbcPfj { get; set; }

    /// <summary>
    /// UF fields are short ids, while the municipality fields are int ids.
    /// </summary>
    public short? UfOrigem { get; set; }

    public short? UfDestino { get; set; }

    public int? MunicipioOrigem { get; set; }

    public int? MunicipioDestino { get; set; }

    public short? IdIndicadorFiscalFilial { get; set; }

    public short? IdRegimeTributarioFilial { get; set; }

    public int? IdCestInicial { get; set; }

    public int? IdCestFinal { get; set; }

    public int? IdClassTrip { get; set; }

    public int? IdCreditoPresumido { get; set; }
}
