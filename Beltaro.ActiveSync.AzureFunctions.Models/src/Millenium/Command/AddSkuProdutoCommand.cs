/*
 * One SKU in a product payload: dimensions and weight as doubles, colour, barcode, size, dates and
 * sale options.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command
{
    public class AddSkuProdutoCommand
    {
        public double largura { get; set; }
        public double altura { get; set; }
        public double comprimento { get; set; }
        public double peso { get; set; }
        public string? desc_cor { get; set; }
        public string? cod_cor { get; set; }
        /// <summary>
        /// barra and tamanho are the only strings not declared nullable.
        /// </summary>
        public string barra { get; set; }
        public string tamanho { get; set; }
        public bool permite_pedido_sem_estoque { get; set; } = false;
        /// <summary>
        /// Dates are held as strings, so their format is set by whoever fills them.
        /// </summary>
        public string? data_lancamento { get; set; }
        public bool permite_antecipar_picking { get; set; } = false;
        public string? data_inicio_prevenda { get; set; }
        public string? referencia { get; set; }
        public string? obs_sku1 { get; set; }
        public string? desc_tamanho { get; set; }
    }
}
