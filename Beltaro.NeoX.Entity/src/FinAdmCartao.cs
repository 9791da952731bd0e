/*
 * Maps LX_FIN.FIN_ADM_CARTAO, one record keyed by IdAdmCartao and tied to a required
 * FinTefRedeBandeira. It holds day-count, rate and tolerance values as columns. FinAdmCartaoTarifa
 * rows below it carry their own copy of the same day-count and rate fields. The constructor starts
 * all six collections of referring FIN rows empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_ADM_CARTAO.
/// </summary>
public partial class FinAdmCartao
{
    public FinAdmCartao()
    {
        FinAdmCartaoTarifas = new HashSet<FinAdmCartaoTarifa>();
        FinAdmCartaoZalvirels = new HashSet<FinAdmCartaoZalvirel>();
        FinDefinicaoContaCaixaCorrentes = new HashSet<FinDefinicaoContaCaixaCorrente>();
        FinDefinicaoContaReceitaDespesas = new HashSet<FinDefinicaoContaReceitaDespesa>();
        FinReceberCartaos = new HashSet<FinReceberCartao>();
        FinReceberCartaoValors = new HashSet<FinReceberCartaoValor>();
    }

    public int IdAdmCartao { get; set; }

    public string CodAdmCartao { get; set; } = null!;

    public string DescAdmCartao { get; set; } = null!;

    public int DiaAcerto { get; set; }

    public int DiasEntreParcelas { get; set; }

    /// <summary>
    /// DiasPrimeiraParcela and ParcelasMesFechado are nullable while DiaAcerto and
    /// DiasEntreParcelas are not, so only the first two need null handling when read.
    /// </summary>
    public int? DiasPrimeiraParcela { get; set; }

    /// <summary>
    /// The Ex-prefixed ids are plain nullable ints with no navigation in this class.
    /// </summary>
    public int? ExIdAdmCartao { get; set; }

    public int? ExIdBeltaro { get; set; }

    public int? IdContaDespesaTaxaAdministracao { get; set; }

    public int? IdCredenciadoraCartao { get; set; }

    public int IdBeltaro { get; set; }

    public int IdTefRedeBandeira { get; set; }

    public bool Inativo { get; set; }

    public bool IndicaConciliacaoCartao { get; set; }

    /// <summary>
    /// TaxaMinima and TaxaMaxima are nullable and sit beside the IndicaTaxaMinMax flag. This class
    /// does not require the bounds to be set when the flag is true, nor the minimum to be below the
    /// maximum.
    /// </summary>
    public bool IndicaTaxaMinMax { get; set; }

    public byte? LxTipoCartao { get; set; }

    public int? ParcelasMesFechado { get; set; }

    public decimal? TaxaAdministracao { get; set; }

    /// <summary>
    /// A non-nullable decimal while TaxaAdministracao is nullable, so a new instance holds 0 here
    /// and null there.
    /// </summary>
    public decimal TaxaAdministracaoPos { get; set; }

    public decimal? TaxaMaxima { get; set; }

    public decimal? TaxaMinima { get; set; }

    /// <summary>
    /// The four decimal tolerances and the int ToleranciaVencimento are all non-nullable, so each
    /// starts at 0 on a new instance.
    /// </summary>
    public decimal ToleranciaPercentualValor { get; set; }

    public decimal ToleranciaTaxa { get; set; }

    public decimal ToleranciaValor { get; set; }

    public decimal ToleranciaValorTaxa { get; set; }

    public int ToleranciaVencimento { get; set; }

    public virtual FinContum? IdContaDespesaTaxaAdministracaoNavigation { get; set; }

    public virtual FinCredenciadoraCartao? IdCredenciadoraCartaoNavigation { get; set; }

    public virtual FinTefRedeBandeira IdTefRedeBandeiraNavigation { get; set; } = null!;

    public virtual ICollection<FinAdmCartaoTarifa> FinAdmCartaoTarifas { get; set; }

    public virtual ICollection<FinAdmCartaoZalvirel> FinAdmCartaoZalvirels { get; set; }

    public virtual ICollection<FinDefinicaoContaCaixaCorrente> FinDefinicaoContaCaixaCorrentes { get; set; }

    public virtual ICollection<FinDefinicaoContaReceitaDespesa> FinDefinicaoContaReceitaDespesas { get; set; }

    public virtual ICollection<FinReceberCartao> FinReceberCartaos { get; set; }

    public virtual ICollection<FinReceberCartaoValor> FinReceberCartaoValors { get; set; }
}
