/*
 * Maps one FinCcAjuste row, which may link to a FinCcTipoAjuste, a FinContaCorrente, a FinContaMov
 * and, through IdContaDespesaReceita, a FinContum. It owns a set of FinCcAjusteDivergencium rows,
 * and it is itself listed in FinCcTipoAjuste.FinCcAjustes and FinContaCorrente.FinCcAjustes.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CC_AJUSTE.
/// </summary>
public partial class FinCcAjuste
{
    /// <summary>
    /// The divergence set starts empty, so entries can be added to a new adjustment without a null
    /// check.
    /// </summary>
    public FinCcAjuste()
    {
        FinCcAjusteDivergencia = new HashSet<FinCcAjusteDivergencium>();
    }

    public int IdCcAjuste { get; set; }

    /// <summary>
    /// ChaveLotePagamento and ChaveLoteVenda are non-nullable, so a new instance carries 0 in both
    /// until they are set, unlike the nullable fields below.
    /// </summary>
    public int ChaveLotePagamento { get; set; }

    public int ChaveLoteVenda { get; set; }

    public string? Cnpj { get; set; }

    public int? CodGrupo { get; set; }

    public string? CodRede { get; set; }

    public int? CodTerminal { get; set; }

    public string? CodTipoAjuste { get; set; }

    public DateTime? DataAjuste { get; set; }

    public DateTime? DataCcMov { get; set; }

    public DateTime? DataPagamento { get; set; }

    public DateTime? DataPrevisaoPagamento { get; set; }

    public DateTime? DataVenda { get; set; }

    /// <summary>
    /// IdAjuste and IdAjusteSubstituto have no navigation property, so this class does not follow
    /// whatever link they hold.
    /// </summary>
    public int? IdAjuste { get; set; }

    public int? IdAjusteSubstituto { get; set; }

    public int? IdCcTipoAjuste { get; set; }

    public int? IdContaCorrente { get; set; }

    public int? IdContaDespesaReceita { get; set; }

    public int? IdContaMov { get; set; }

    /// <summary>
    /// IdFilialPfj and IdUsuario likewise stay raw optional ids.
    /// </summary>
    public int? IdFilialPfj { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdUsuario { get; set; }

    public bool IndicaCanceladoOrigem { get; set; }

    public string? LoteVenda { get; set; }

    /// <summary>
    /// LxCcStatusAjuste is a non-nullable byte, so it reads 0 on a new instance, and
    /// IndicaCanceladoOrigem reads false.
    /// </summary>
    public byte LxCcStatusAjuste { get; set; }

    public string? LxCodTefRede { get; set; }

    public int? NumeroParcela { get; set; }

    public string? Obs { get; set; }

    public decimal? ValorBrutoAjuste { get; set; }

    public decimal? ValorLiquidoAjuste { get; set; }

    public virtual FinCcTipoAjuste? IdCcTipoAjusteNavigation { get; set; }

    public virtual FinContaCorrente? IdContaCorrenteNavigation { get; set; }

    public virtual FinContum? IdContaDespesaReceitaNavigation { get; set; }

    public virtual FinContaMov? IdContaMovNavigation { get; set; }

    public virtual ICollection<FinCcAjusteDivergencium> FinCcAjusteDivergencia { get; set; }
}
