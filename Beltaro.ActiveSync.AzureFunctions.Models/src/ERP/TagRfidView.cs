/*
 * Describes one RFID tag: its EPC and numeric id, the product, color, size and material it belongs
 * to, its EAN-13 barcode and serial, the store and type of its last movement, and an inactive
 * flag.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class TagRfidView
    {
        public string Epc { get; set; }
        public int IdEpc { get; set; }
        public string Produto { get; set; }
        public string CorProduto { get; set; }
        public int Tamanho { get; set; }
        public string Material { get; set; }
        public string CorMaterial { get; set; }
        public string Ean13 { get; set; }
        public long Serial { get; set; }
        public DateTime? Atualizacao { get; set; }
        public string CodFilial { get; set; }
        public string UltimoTipoMov { get; set; }
        public bool Inativo { get; set; }
        public int IdBeltaro { get; set; }
        public int IdMelravia { get; set; }
    }
}
