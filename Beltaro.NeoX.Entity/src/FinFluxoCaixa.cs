/*
 * Names a cash-flow setup with a FatorValores value and collects the accounts, document types and
 * filiais it covers through three link-row collections, each created empty in the constructor.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_FLUXO_CAIXA.
/// </summary>
public partial class FinFluxoCaixa
{
    public FinFluxoCaixa()
    {
        FinFluxoCaixaConta = new HashSet<FinFluxoCaixaContum>();
        FinFluxoCaixaDocumentoTipos = new HashSet<FinFluxoCaixaDocumentoTipo>();
        FinFluxoCaixaFilials = new HashSet<FinFluxoCaixaFilial>();
    }

    public int IdFluxoCaixa { get; set; }

    public string DescFluxoCaixa { get; set; } = null!;

    /// <summary>
    /// Non-nullable decimal, so an unset value is 0; nothing here applies it to any amount.
    /// </summary>
    public decimal FatorValores { get; set; }

    public int IdBeltaro { get; set; }

    public virtual ICollection<FinFluxoCaixaContum> FinFluxoCaixaConta { get; set; }

    public virtual ICollection<FinFluxoCaixaDocumentoTipo> FinFluxoCaixaDocumentoTipos { get; set; }

    public virtual ICollection<FinFluxoCaixaFilial> FinFluxoCaixaFilials { get; set; }
}
