/*
 * Holds a header with optional totals and a list of AddVendaConsumivelCommand items. Neither class
 * has logic, and with no JsonPropertyName their wire names follow the serializer's naming
 * settings.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddVendaConsumivelCommand
    {
        public string? Consumivel { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so an unset value reads as DateTime.MinValue rather than null;
        /// LimiteEntrega behaves the same way.
        /// </summary>
        public DateTime DataEntrega { get; set; }
        public decimal? QtdeOriginal { get; set; }
        public decimal? QtdeEntregar { get; set; }
        public string? ObsItem { get; set; }
        public DateTime LimiteEntrega { get; set; }
        public short SequencialDigitacao { get; set; }
    }

    public class AddVendaCommand
    {
        public string? CpfCnpj { get; set; }
        public string? ClienteAtacado { get; set; }
        public string? PedidoExterno { get; set; }
        public DateTime? DataEnvio { get; set; }
        public decimal? Desconto { get; set; }
        public decimal? Encargo { get; set; }
        public bool PorcDescontoDigitado { get; set; }
        public string? Filial { get; set; }
        public DateTime? Emissao { get; set; }
        public DateTime? Cadastramento { get; set; }
        /// <summary>
        /// Stored as given: nothing here sums AddVendaConsumivelCommands into these totals.
        /// </summary>
        public decimal? TotQtdeOriginal { get; set; }
        public decimal? TotQtdeEntregar { get; set; }
        public decimal? TotValorOriginal { get; set; }
        public decimal? TotValorEntregar { get; set; }
        public string? Obs { get; set; }
        public decimal? ValorSubItens { get; set; }
        public bool IndicaTransferencia { get; set; }
        public List<AddVendaConsumivelCommand>? AddVendaConsumivelCommands { get; set; }
    }
}
