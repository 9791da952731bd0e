/*
 * Entity for one pairing of an LcfOperacao and an LcfFinalidade, both required short keys, with
 * its own int id, a description, boolean flags and optional byte codes. Fifteen collections of
 * referencing rows hang off it, covering CFOP, integration, store, LnfNotaFiscal header and item,
 * filter, price type and romaneio rows. LcfOperacaoRelacionada appears twice because that type
 * points here from both of its sides.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_OPERACAO_FINALIDADE.
/// </summary>
public partial class LcfOperacaoFinalidade
{
    /// <summary>
    /// The two LcfOperacaoRelacionada sets are inverses of two different foreign keys on that type,
    /// so a row relating this pairing to itself appears in both.
    /// </summary>
    public LcfOperacaoFinalidade()
    {
        LcfCfopOperacaoEntrada = new HashSet<LcfCfopOperacaoEntrada>();
        LcfIntegracaoFiscals = new HashSet<LcfIntegracaoFiscal>();
        LcfOperacaoPrazoRetornos = new HashSet<LcfOperacaoPrazoRetorno>();
        LcfOperacaoRelacionadaIdOperacaoFinalidades = new HashSet<LcfOperacaoRelacionada>();
        LcfOperacaoRelacionadaIdOperacaoFinalidadeRelacionadas = new HashSet<LcfOperacaoRelacionada>();
        LcfTipoPgtoOperacaoFinalidades = new HashSet<LcfTipoPgtoOperacaoFinalidade>();
        LjvLancamentoTipos = new HashSet<LjvLancamentoTipo>();
        LjvLojas = new HashSet<LjvLoja>();
        LnfNotaFiscalEntrada = new HashSet<LnfNotaFiscalEntrada>();
        LnfNotaFiscalItemEntrada = new HashSet<LnfNotaFiscalItemEntrada>();
        LnfNotaFiscalItemSaida = new HashSet<LnfNotaFiscalItemSaida>();
        LnfNotaFiscalSaidas = new HashSet<LnfNotaFiscalSaida>();
        LnfOperacaoFiltros = new HashSet<LnfOperacaoFiltro>();
        PrdTipoPrecoOperacaoFinalidades = new HashSet<PrdTipoPrecoOperacaoFinalidade>();
        StkRomaneios = new HashSet<StkRomaneio>();
    }

    public int IdOperacaoFinalidade { get; set; }

    public string DescOperacaoFinalidade { get; set; } = null!;

    /// <summary>
    /// These are the keys of the two required navigations below; nothing in this class stops two
    /// rows from holding the same pair.
    /// </summary>
    public short IdFinalidade { get; set; }

    public short IdOperacao { get; set; }

    public bool Inativo { get; set; }

    public bool IndicaAbateSaldoRetornar { get; set; }

    public bool IndicaComplementar { get; set; }

    public bool IndicaCompoeCusto { get; set; }

    public bool IndicaFinanceiro { get; set; }

    public bool IndicaMovAutomatico { get; set; }

    public bool IndicaOperacaoLoja { get; set; }

    public bool IndicaTotalNf { get; set; }

    /// <summary>
    /// The Lx-prefixed fields are nullable bytes holding 0 to 255 or null. LxTipoOperacao,
    /// LxFinalidadeEmissaoNf and UiClasseNome also exist on LcfOperacao, and this code does not
    /// keep the two in step.
    /// </summary>
    public byte? LxFatorStkMovQtde { get; set; }

    public byte? LxFatorStkMovValor { get; set; }

    public byte? LxFinalidadeEmissaoNf { get; set; }

    public byte? LxPropriedadeStk { get; set; }

    public byte? LxTipoNfRelacao { get; set; }

    public byte? LxTipoOperacao { get; set; }

    public byte? LxTipoReceitaDespesa { get; set; }

    public string? UiClasseNome { get; set; }

    /// <summary>
    /// Required navigations left null until loaded or assigned, despite their non-nullable type.
    /// </summary>
    public virtual LcfFinalidade IdFinalidadeNavigation { get; set; } = null!;

    public virtual LcfOperacao IdOperacaoNavigation { get; set; } = null!;

    public virtual ICollection<LcfCfopOperacaoEntrada> LcfCfopOperacaoEntrada { get; set; }

    /// <summary>
    /// LcfIntegracaoFiscal rows reference this pairing through their required int
    /// IdOperacaoFinalidade.
    /// </summary>
    public virtual ICollection<LcfIntegracaoFiscal> LcfIntegracaoFiscals { get; set; }

    public virtual ICollection<LcfOperacaoPrazoRetorno> LcfOperacaoPrazoRetornos { get; set; }

    public virtual ICollection<LcfOperacaoRelacionada> LcfOperacaoRelacionadaIdOperacaoFinalidades { get; set; }

    public virtual ICollection<LcfOperacaoRelacionada> LcfOperacaoRelacionadaIdOperacaoFinalidadeRelacionadas { get; set; }

    public virtual ICollection<LcfTipoPgtoOperacaoFinalidade> LcfTipoPgtoOperacaoFinalidades { get; set; }

    public virtual ICollection<LjvLancamentoTipo> LjvLancamentoTipos { get; set; }

    public virtual ICollection<LjvLoja> LjvLojas { get; set; }

    public virtual ICollection<LnfNotaFiscalEntrada> LnfNotaFiscalEntrada { get; set; }

    public virtual ICollection<LnfNotaFiscalItemEntrada> LnfNotaFiscalItemEntrada { get; set; }

    public virtual ICollection<LnfNotaFiscalItemSaida> LnfNotaFiscalItemSaida { get; set; }

    public virtual ICollection<LnfNotaFiscalSaida> LnfNotaFiscalSaidas { get; set; }

    public virtual ICollection<LnfOperacaoFiltro> LnfOperacaoFiltros { get; set; }

    public virtual ICollection<PrdTipoPrecoOperacaoFinalidade> PrdTipoPrecoOperacaoFinalidades { get; set; }

    public virtual ICollection<StkRomaneio> StkRomaneios { get; set; }
}
