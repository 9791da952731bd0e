/*
 * Holds the settings of one tax within a tax exception. IdExcecaoImposto and IdImposto have the
 * types of CtbExcecaoImposto.IdExcecaoImposto and CtbLxImpostoTipo.IdImposto, and both navigations
 * are non-nullable references. Rates, base reductions, collection limits, legal text and the Zera
 * flags sit beside them as plain values.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class CtbExcecaoImpostoItem
{
    public int IdExcecaoImposto { get; set; }

    public byte IdImposto { get; set; }

    public string? IsentoOuOutros { get; set; }

    public decimal? PorcentReducaoDeBase { get; set; }

    public decimal? TaxaImposto { get; set; }

    public string? TextoLegal { get; set; }

    public bool AgregaAposDesconto { get; set; }

    public byte? Incidencia { get; set; }

    public bool AgregaAposEncargo { get; set; }

    public bool AplicaEspelhoEntrada { get; set; }

    public decimal? PorcRecuperacao { get; set; }

    public string? CodigoArrecadacao { get; set; }

    public decimal? ValorMinArrecadacao { get; set; }

    public bool ValidaValorParcela { get; set; }

    public decimal? LimiteMinimoBase { get; set; }

    public bool ZeraValorContabil { get; set; }

    public bool ZeraTaxaImposto { get; set; }

    public bool ZeraBaseImposto { get; set; }

    public string? ColunaImpAgregado { get; set; }

    public string CodigoHistorico { get; set; } = null!;

    public bool ZeraValorImposto { get; set; }

    public bool UsaTabPrecoBase { get; set; }

    public string? SituacaoTributaria { get; set; }

    public string? IndicaRecAliquotaBase { get; set; }

    public string? SituacaoTributariaMunicipal { get; set; }

    public string? CodContribuicaoSocialApurada { get; set; }

    public string? NaturezaReceita { get; set; }

    public string? TipoCredito { get; set; }

    public string? ExcecaoClassifFiscal { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// Unlike ValorMinArrecadacao, this is non-nullable and defaults to 0 when not set.
    /// </summary>
    public decimal ValorMaxArrecadacao { get; set; }

    public bool IndicadorIncentivo { get; set; }

    public string? NumeroProcesso { get; set; }

    public string? CodBcCredito { get; set; }

    public string? SubItemSped { get; set; }

    public int? IdSubItemApuracao { get; set; }

    public int? IdProcesso { get; set; }

    /// <summary>
    /// This and the next two nullable bools have three states, so callers must treat null
    /// separately from false.
    /// </summary>
    public bool? ZeraValorExcluido { get; set; }

    public string? CodInfAdicional { get; set; }

    public bool? ExcluiIcmsPisCofins { get; set; }

    public bool? NaoSomaApuracao { get; set; }

    /// <summary>
    /// Both navigations use null!: they are non-nullable in type but read null until assigned.
    /// </summary>
    public virtual CtbExcecaoImposto CtbExcecaoImposto { get; set; } = null!;

    public virtual CtbLxImpostoTipo CtbLxImpostoTipo { get; set; } = null!;
}
