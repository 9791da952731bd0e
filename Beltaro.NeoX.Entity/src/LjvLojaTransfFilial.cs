/*
 * Records a store-to-filial transfer with separate stock and vendedor flags. Its registration,
 * activation and processing dates are all nullable.
 */
using System;

namespace Beltaro.NeoX.Entity;

public partial class LjvLojaTransfFilial
{
    public int IdBeltaro { get; set; }

    public int IdLjvLojaTransfFilial { get; set; }

    public int IdLoja { get; set; }

    public int IdFilialPfj { get; set; }

    /// <summary>
    /// The three dates are independent nullable values, and the type does not enforce any order
    /// among them.
    /// </summary>
    public DateTime? DataCadastro { get; set; }

    public DateTime? DataAtivacao { get; set; }

    public DateTime? DataProcessamento { get; set; }

    public bool IndicaTransfEstoque { get; set; }

    public bool IndicaTransfVendedor { get; set; }

    public virtual TbcFilial IdFilialPfjNavigation { get; set; } = null!;

    public virtual LjvLoja IdLojaNavigation { get; set; } = null!;
}
