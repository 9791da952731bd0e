/*
 * Names one product photo by CodProduto, IdBeltaro and NumeroFoto, the same three fields
 * AddProdutoFotosCommand carries.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands
{
    public class DeleteProdutoFotosExclusaoCommand
    {
        public string CodProduto { get; set; }
        public int IdBeltaro { get; set; }
        public int NumeroFoto { get; set; }
    }
}
