/*
 * Describes one tax exception rule: the rate, base, deferral, retention and presumed-credit
 * adjustments to apply, and the scope it covers by classification, CEST, CFOP, origin, states,
 * municipalities and validity dates. Scopes come as start and end pairs, such as
 * CodClassifFiscalInicial with CodClassifFiscalFinal and CodCestInicial with CodCestFinal. Each
 * rule carries one local-scope command and one authorization command.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddExcecaoImpostoCommand
{

    public decimal AliquotaImposto { get; set; }

    public string CodClassifFiscalFinal { get; set; } = default!;

    public string CodClassifFiscalInicial { get; set; } = default!;

    public string? DescImpostoRegra { get; set; }

    public string CodCfopErp { get; set; } = default!;

    public string CodCfopErpInterestadual { get; set; } = default!;

    public string? CodCfopErpObrigatorio { get; set; }

    public string CodOrigemMercadoria { get; set; } = default!;

    public string? CodigoBeneficioFiscal { get; set; }

    public string CodEnquadramentoLegal { get; set; } = default!;

    public short? IdFinalidadeItemFiscal { get; set; }

    public short? IdFinalidadeOperacao { get; set; }

    public int? IdFormula { get; set; }

    public short IdImposto { get; set; }

    public short IdImpostoCst { get; set; }

    public short IdImpostoModalidadeBase { get; set; }

    /// <summary>
    /// Both rule ids are non-nullable longs, so an unset value arrives as 0 rather than null.
    /// </summary>
    public long IdImpostoRegra { get; set; }

    public long IdImpostoRegraExterno { get; set; }

    public short? IdIndicadorFiscalPfj { get; set; }

    public int? IdBeltaro { get; set; }

    public string CodMotivoDesoneracao { get; set; } = default!;

    public string? CodMunicipioOrigem { get; set; }

    public string? CodMunicipioDestino { get; set; }

    public string? NaturezaReceita { get; set; }

    public short IdOperacao { get; set; }

    public short IdPais { get; set; }

    public string? UfOrigem { get; set; }

    public string? UfDestino { get; set; }

    public bool Inativo { get; set; }

    public bool IndicaConsumoFinal { get; set; }

    public bool IndicaOperacaoInterestadual { get; set; }

    public short LxIncidencia { get; set; }

    /// <summary>
    /// Nullable, unlike the percentage fields below, which read as 0 when not sent.
    /// </summary>
    public int? Pontuacao { get; set; }

    public decimal PorcDiferimento { get; set; }

    public decimal PorcRecuperacao { get; set; }

    public decimal PorcReducaoBase { get; set; }

    public decimal PorcRetencao { get; set; }

    public decimal AliquotaCreditoPresumido { get; set; }

    public decimal PorReducaoAliquotaImpostoCreitoPresumido { get; set; }

    public string TextoLegalComplementarNf { get; set; } = default!;

    /// <summary>
    /// Either validity bound may be null independently of the other.
    /// </summary>
    public DateTime? VigenciaDe { get; set; }

    public DateTime? VigenciaAte { get; set; }

    public short? IdIndicadorFiscalFilial { get; set; }

    public short? IdRegimeTributarioFilial { get; set; }

    public string? CodCestInicial { get; set; }

    public string? CodCestFinal { get; set; }

    public string? CodExTipi { get; set; }

    public decimal PorcMargemAgregada { get; set; }

    public decimal ValorAliquota { get; set; }

    public string CodigoClassTrib { get; set; } = default!;

    public int? CodigoCreditoPresumido { get; set; }

    /// <summary>
    /// Starts null despite its type, since default! only silences the warning; the same holds for
    /// the authorization command below.
    /// </summary>
    public AddLcfImpostoRegraLocalCommand AddLcfImpostoRegraLocalCommand { get; set; } = default!;

    /// <summary>
    /// Serializers that key on property names see this spelling, AdLcfImpostoRegraAutorizaCommand,
    /// not the type name.
    /// </summary>
    public AddLcfImpostoRegraAutorizaCommand AdLcfImpostoRegraAutorizaCommand { get; set; } = default!;
}
