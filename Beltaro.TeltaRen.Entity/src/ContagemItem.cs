/*
 * Holds one product and colour within a stock count. It has the counted total, balance and stock
 * figures, an adjusted flag, and one nullable quantity per size position from Q1 to Q48, with a
 * required link back to its Contagem.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Counted quantities of one product and colour; Q1 to Q48 hold the quantity per size position.
/// </summary>
public partial class ContagemItem
{
    public string NomeContagem { get; set; } = null!;

    public string Produto { get; set; } = null!;

    public string CorProduto { get; set; } = null!;

    /// <summary>
    /// QuantidadeContagem is a required int, while the Q columns are nullable, and nothing in this
    /// class computes one from the other. With Q1 = 2, Q2 = 3 and the rest null, a total of 5
    /// exists only if whoever fills the row sets it.
    /// </summary>
    public int QuantidadeContagem { get; set; }

    public int? SaldoContagem { get; set; }

    public bool EstoqueAjustado { get; set; }

    public int? EstoqueContagem { get; set; }

    public int? Q1 { get; set; }

    public int? Q2 { get; set; }

    public int? Q3 { get; set; }

    public int? Q4 { get; set; }

    public int? Q5 { get; set; }

    public int? Q6 { get; set; }

    public int? Q7 { get; set; }

    public int? Q8 { get; set; }

    public int? Q9 { get; set; }

    public int? Q10 { get; set; }

    public int? Q11 { get; set; }

    public int? Q12 { get; set; }

    public int? Q13 { get; set; }

    public int? Q14 { get; set; }

    public int? Q15 { get; set; }

    public int? Q16 { get; set; }

    public int? Q17 { get; set; }

    public int? Q18 { get; set; }

    public int? Q19 { get; set; }

    public int? Q20 { get; set; }

    public int? Q21 { get; set; }

    public int? Q22 { get; set; }

    public int? Q23 { get; set; }

    public int? Q24 { get; set; }

    public int? Q25 { get; set; }

    public int? Q26 { get; set; }

    public int? Q27 { get; set; }

    public int? Q28 { get; set; }

    public int? Q29 { get; set; }

    public int? Q30 { get; set; }

    public int? Q31 { get; set; }

    public int? Q32 { get; set; }

    public int? Q33 { get; set; }

    public int? Q34 { get; set; }

    public int? Q35 { get; set; }

    public int? Q36 { get; set; }

    public int? Q37 { get; set; }

    public int? Q38 { get; set; }

    public int? Q39 { get; set; }

    public int? Q40 { get; set; }

    public int? Q41 { get; set; }

    public int? Q42 { get; set; }

    public int? Q43 { get; set; }

    public int? Q44 { get; set; }

    public int? Q45 { get; set; }

    public int? Q46 { get; set; }

    public int? Q47 { get; set; }

    public int? Q48 { get; set; }

    /// <summary>
    /// Required navigation to the owning count. It is null on a new instance until set or loaded.
    /// </summary>
    public virtual Contagem Contagem { get; set; } = null!;
}
