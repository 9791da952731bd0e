/*
 * Describes a payment type with three strings and a raw byte id, LxIdTipoPgto, which reads 0 when
 * absent.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvTipoPgtoView
    {
        public string SiglaDePara { get; set; }
        public string DescTipoPgto { get; set; }
        public string SiglaTipoPgto { get; set; }
        public byte LxIdTipoPgto { get; set; }
    }
}
