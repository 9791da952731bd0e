/*
 * Carries one string, DescProduto, which stays null until a caller assigns it.
 */
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddProdutoCommand
    {
        public string DescProduto { get; set; }
    }
}
