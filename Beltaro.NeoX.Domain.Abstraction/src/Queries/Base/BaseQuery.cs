/*
 * Paging parameters checked by data annotations, which require both values to be at least 1.
 */
using System.ComponentModel.DataAnnotations;

namespace Beltaro.NeoX.Domain.Abstraction.Queries.Base;

public class BaseQuery
{
    /// <summary>
    /// An int is never null, so Required always passes; Range is the check that rejects 0 or any
    /// negative value with its own message.
    /// </summary>
    [Required(ErrorMessage = "O campo 'PageNumber' é obrigatório.")]
    [Range(1, int.MaxValue, ErrorMessage = "O campo 'PageNumber' deve ser maior que 0.")]
    public int PageNumber { get; set; }

    [Required(ErrorMessage = "O campo 'PageSize' é obrigatório.")]
    [Range(1, int.MaxValue, ErrorMessage = "O campo 'PageSize' deve ser maior que 0.")]
    public int PageSize { get; set; }
}
