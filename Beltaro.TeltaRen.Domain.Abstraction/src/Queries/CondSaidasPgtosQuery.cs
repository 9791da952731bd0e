using System;

namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

/// <summary>
/// Same shape as CondEntPgtosQuery but a separate type. Changing one does not change the other, so
/// keep both in step when needed.
/// </summary>
public class CondSaidasPgtosQuery : BaseQuery
{
    public string CondicaoPgto { get; set; }

    /// <summary>
    /// Numero de parcelas (quantidade de pagamentos que serao efetuados para o fornecedor)
    /// </summary>
    public int? NumeroParcelas { get; set; }

    /// <summary>
    /// Data que sera transferido para a Beltaro
    /// </summary>
    public DateTime? DataParaTransferencia { get; set; }
}
