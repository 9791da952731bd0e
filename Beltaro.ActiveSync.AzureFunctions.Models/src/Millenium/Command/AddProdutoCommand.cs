/*
 * Payload for creating a product, with its SKUs as a list. Property names are in snake_case, which
 * a default JSON serializer writes as they stand.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command
{
    public class AddProdutoCommand
    {
        /// <summary>
        /// cod_produto and skus are the only members not declared nullable; the other strings may
        /// be null.
        /// </summary>
        public string cod_produto { get; set; }
        public string? descricao { get; set; }
        public string? ncm { get; set; }
        public List<AddSkuProdutoCommand> skus { get; set; }
        public string? desc_marca { get; set; }
        public string? desc_colecao { get; set; }
        public string? origem_prod { get; set; }
        public string? desc_categoria { get; set; }
        public string? desc_tipo { get; set; }
        public string? desc_grupo { get; set; }
        public string? ncm_obs { get; set; }
        public string? ncm_cod_cest { get; set; }
        public string? ncm_desc_cest { get; set; }
        public string? class_prod { get; set; }
        public string? desc_tipo_barra { get; set; }
        public string? cod_categoria { get; set; }
        public string? cod_tipo { get; set; }
        public string? cod_colecao { get; set; }
        public string? cod_marca { get; set; }
        public string? cod_grupo { get; set; }
        /// <summary>
        /// Starts as false, so it is sent as false unless a caller sets it.
        /// </summary>
        public bool permite_pedido_sem_estoque { get; set; } = false;
        public string? obs { get; set; }
        public string? unidade_uso { get; set; }
    }
}
