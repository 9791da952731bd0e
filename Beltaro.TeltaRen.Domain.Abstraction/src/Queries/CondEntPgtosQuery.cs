using System;

namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

/// <summary>
/// Filter for payment conditions on the incoming side. Every property is optional, so an absent
/// value stays null and cannot be confused with a real zero or date.
/// </summary>
public class CondEntPgtosQuery : BaseQuery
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
