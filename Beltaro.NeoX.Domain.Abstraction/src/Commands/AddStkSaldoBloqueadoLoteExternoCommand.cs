/*
 * Groups the items of one external lot for a store: the lot is IdLoteExterno under CodLoja and
 * IdBeltaro, and each ItemBloqueio names an external SKU code with its received quantity, a
 * difference flag and an optional status byte.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands
{
    public class AddStkSaldoBloqueadoLoteExternoCommand
    {
        public int IdBeltaro { get; set; }
        public string CodLoja { get; set; }
        public long IdLoteExterno { get; set; }
        public List<ItemBloqueio> Itens { get; set; }
    }

    public class ItemBloqueio
    {
        public string CodSkuExterno { get; set; }
        public decimal QtdeRecebida { get; set; }
        public bool IndicaDiff { get; set; }
        public byte? LxStatusSaldoItemAprovacao { get; set; }


    }
}
