/*
 * Paging parameters named Pagina and Registros, each validated to be at least 1.
 */
using System.ComponentModel.DataAnnotations;

namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class BaseQueryPagination
{
    /// <summary>
    /// As with any int, Required cannot fail here; Range is what rejects values such as Pagina = 0
    /// or a negative Registros.
    /// </summary>
    [Required(ErrorMessage = "O campo 'Pagina' é obrigatório.")]
    [Range(1, int.MaxValue, ErrorMessage = "O campo 'Pagina' deve ser maior que 0.")]
    public int Pagina { get; set; }

    [Required(ErrorMessage = "O campo 'Registros' é obrigatório.")]
    [Range(1, int.MaxValue, ErrorMessage = "O campo 'Registros' deve ser maior que 0.")]
    public int Registros { get; set; }
}
