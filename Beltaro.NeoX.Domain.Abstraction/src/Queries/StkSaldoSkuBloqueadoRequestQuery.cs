/*
 * A blocked-SKU balance query with paging inherited from BaseQuery, a blocked-balance filter flag
 * and a store code.
 */
using Beltaro.NeoX.Domain.Abstraction.Queries.Base;
using System.ComponentModel.DataAnnotations;

namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class StkSaldoSkuBloqueadoRequestQuery : BaseQuery
{
    [Required]
    public bool FiltraSaldoBloqueado { get; set; }

    /// <summary>
    /// Required rejects null or empty codes, and MaxLength allows up to 20 characters, so a
    /// 21-character code fails.
    /// </summary>
    [Required]
    [MaxLength(20)]
    public string CodLoja { get; set; }
}
