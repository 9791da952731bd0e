/*
 * Payment type with a description, an acronym and a mapping acronym, plus a raw byte type id
 * rather than an LxEnum wrapper.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvTipoPgtoView
{
    public LjvTipoPgtoView() { }

    public string SiglaDePara { get; set; }
    public string DescTipoPgto { get; set; }
    public string SiglaTipoPgto { get; set; }
    public byte LxIdTipoPgto { get; set; }
}
