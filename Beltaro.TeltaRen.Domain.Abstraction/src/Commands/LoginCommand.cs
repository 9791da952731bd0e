/*
 * Holds login credentials. The required modifier forces callers to set both, and validation
 * rejects null, empty or whitespace values.
 */
using System.ComponentModel.DataAnnotations;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{ 
    public class LoginCommand
    {
        [Required(AllowEmptyStrings = false)]
        public required string Usuario { get; set; }

        [Required(AllowEmptyStrings = false)]
        public required string Senha { get; set; }
    }
}
