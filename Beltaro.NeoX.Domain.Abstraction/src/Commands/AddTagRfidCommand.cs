/*
 * Describes one RFID tag: its long id, Epc and Ean13 codes, branch code, inactive flag, last
 * change time and last movement type.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands
{
    public class AddTagRfidCommand
    {
        public long IdPrdSkuEpc { get; set; }
        public int IdBeltaro { get; set; }
        public string CodFilial { get; set; }
        public string Epc { get; set; }
        public string Ean13 { get; set; }
        public bool Inativo { get; set; }
        public DateTime DataAlteracao { get; set; }
        public string UltimoTipoMov { get; set; }
    }
}
