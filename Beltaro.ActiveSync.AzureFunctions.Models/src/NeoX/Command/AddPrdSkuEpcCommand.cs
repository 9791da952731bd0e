/*
 * EPC record of a SKU with an optional list of StkRomaneioItemView entries. Its string and list
 * members are declared nullable, while the two ids and Inativo are plain values that read 0 and
 * false when unset.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class AddPrdSkuEpcCommand
    {
        public int IdPrdSkuEpc { get; set; }
        public int IdBeltaro { get; set; }
        public string? CodFilial { get; set; }
        public string? Epc { get; set; }
        public string? Ean13 { get; set; }
        public bool Inativo { get; set; }
        public DateTime? DataAlteracao { get; set; }
        public string? UltimoTipoMov { get; set; }
        public List<StkRomaneioItemView>? StkRomaneiosItems { get; set; }
    }
}
