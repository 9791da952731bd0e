/*
 * Links one devolução item (store, id, date, item and sequence) to the atendimento and item it
 * came from.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models.Atendimento;

public class LojaVendaTrocaOrigemView
{
    public string CodLojaDevolucao { get; set; }

    public long IdAtedimentoDevolucao { get; set; }


    public DateTime DataDevolucao { get; set; }


    public long ItemDevolucao { get; set; }


    public short SeqItemDevolucao { get; set; }


    /// <summary>
    /// Only CodLojaOrigem and SeqItemOrigem are nullable, so an unset origin id and date read as 0
    /// and DateTime.MinValue.
    /// </summary>
    public string? CodLojaOrigem { get; set; }

    public long IdAtendimentoOrigem { get; set; }


    public DateTime DataAtendimentoOrigem { get; set; }

    public short? SeqItemOrigem { get; set; }
}
