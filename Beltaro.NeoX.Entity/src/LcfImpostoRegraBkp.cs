/*
 * Holds the tax rule columns of LcfImpostoRegra in flat form, with no navigation properties. It
 * lacks the CEST fields, IdImpostoRegraExterno, IdSistemaIntegracao, IdCreditoPresumido,
 * IdClassTrib and the two credito presumido values, so a copy made through this type drops them.
 * Every id is int? here, and UidImpostoRegra and VigenciaDe are nullable.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_IMPOSTO_REGRA_BKP. It has no key, so EF Core reads it without tracking.
/// </summary>
public partial class LcfImpostoRegraBkp
{
    public decimal? AliquotaImposto { get; set; }

    public string? CodClassifFiscalFinal { get; set; }

    public string? CodClassifFiscalInicial { get; set; }

    public string? DescImpostoRegra { get; set; }

    public int? IdAgrupadorRegraFilial { get; set; }

    public int? IdAgrupadorRegraPfj { get; set; }

    public int? IdAgrupadorRegraPrd { get; set; }

    /// <summary>
    /// The CFOP, classif fiscal, origem, finalidade, imposto, CST, modalidade, operação and regime
    /// ids are short or byte in LcfImpostoRegra but int? here. Copying back needs a cast: an
    /// unchecked (short) cast of 40000 gives -25536, so check the range first.
    /// </summary>
    public int? IdCfopExterior { get; set; }

    public int? IdCfopInterestadual { get; set; }

    public int? IdCfopObrigatorio { get; set; }

    public int? IdClassifFiscalFinal { get; set; }

    public int? IdClassifFiscalInicial { get; set; }

    public int? IdCodOrigemMercadoria { get; set; }

    public int? IdCodigoBeneficioFiscal { get; set; }

    public int? IdEnquadramentoLegal { get; set; }

    public int? IdFinalidadeItemFiscal { get; set; }

    public int? IdFinalidadeOperacao { get; set; }

    public int? IdFinalidadeStkMov { get; set; }

    public int? IdFormula { get; set; }

    public int? IdImposto { get; set; }

    public int? IdImpostoCst { get; set; }

    public int? IdImpostoModalidadeBase { get; set; }

    /// <summary>
    /// This is int? here but long in LcfImpostoRegra. Ids above 2,147,483,647 cannot be copied into
    /// it, and null must be handled when mapping back to the non-nullable key.
    /// </summary>
    public int? IdImpostoRegra { get; set; }

    public int? IdImpostoRegraOrigem { get; set; }

    public int? IdIndicadorFiscalFilial { get; set; }

    public int? IdIndicadorFiscalPfj { get; set; }

    public int? IdBeltaroLocal { get; set; }

    public int? IdBeltaroLocalOrigem { get; set; }

    public int? IdMotivoDesoneracao { get; set; }

    public int? IdMunicipioDestino { get; set; }

    public int? IdMunicipioOrigem { get; set; }

    public int? IdNaturezaReceita { get; set; }

    public int? IdOperacao { get; set; }

    public int? IdPais { get; set; }

    public int? IdPaisDestino { get; set; }

    public int? IdPaisOrigem { get; set; }

    public int? IdRegimeTributarioFilial { get; set; }

    public int? IdRegimeTributarioPfj { get; set; }

    public int? IdUfDestino { get; set; }

    public int? IdUfOrigem { get; set; }

    public bool Inativo { get; set; }

    public bool IndicaCompartilhar { get; set; }

    public bool IndicaConsumoFinal { get; set; }

    public bool IndicaListaNcm { get; set; }

    public bool IndicaOperacaoInterestadual { get; set; }

    public byte? LxFormulaImposto { get; set; }

    public byte? LxIncidencia { get; set; }

    public byte? LxIndicadorPresenca { get; set; }

    public int Pontuacao { get; set; }

    public decimal? PorcDiferimento { get; set; }

    public decimal? PorcMargemAgregada { get; set; }

    public decimal? PorcPagamento { get; set; }

    public decimal? PorcRecuperacao { get; set; }

    public decimal? PorcReducaoBase { get; set; }

    public decimal? PorcRetencao { get; set; }

    public string? TextoLegalComplementarNf { get; set; }

    /// <summary>
    /// Both UidImpostoRegra and VigenciaDe are nullable here but required Guid and DateTime in
    /// LcfImpostoRegra. Restoring a row where either is null needs a value supplied by the caller.
    /// </summary>
    public Guid? UidImpostoRegra { get; set; }

    public decimal? ValorAliquota { get; set; }

    public DateTime? VigenciaAte { get; set; }

    public DateTime? VigenciaDe { get; set; }
}
