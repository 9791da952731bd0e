/*
 * Holds paging input in Pagina and Registros. DataAnnotations validation rejects either one below
 * 1, so a value left unset at 0 fails with the message given.
 */
using System.ComponentModel.DataAnnotations;

namespace Beltaro.TeltaRen.Domain.Abstraction.Queries
{
    public class BaseQuery
    {
        [Required(ErrorMessage = "O campo 'Pagina' é obrigatório.")]
        [Range(1, int.MaxValue, ErrorMessage = "O campo 'Pagina' deve ser maior que 0.")]
        public int Pagina { get; set; }

        [Required(ErrorMessage = "O campo 'Registros' é obrigatório.")]
        [Range(1, int.MaxValue, ErrorMessage = "O campo 'Registros' deve ser maior que 0.")]
        public int Registros { get; set; }
    }
}
