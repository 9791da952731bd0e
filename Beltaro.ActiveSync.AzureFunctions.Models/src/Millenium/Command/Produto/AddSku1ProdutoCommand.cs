/*
 * Holds cod_cor, cod_estampa and tamanho with an integer valor for one SKU entry.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command.Produto
{
    public class AddSku1ProdutoCommand
    {
        public string cod_cor { get; set; }
        public string cod_estampa { get; set; }
        public string tamanho { get; set; }
        public int valor { get; set; }
    }
}
