/*
 * Holds a header with its lines nested in LojaSaidaProduto. The constructor, not the property
 * initializers, decides the starting values of StatusTransito and DataParaTransferencia.
 */
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddLojaSaidasCommand
    {
        public string RomaneioProduto { get; set; } = string.Empty;
        public string CodigoFilial { get; set; } = string.Empty;
        public string CodigoTabPreco { get; set; }
        public string TipoEntradaSaida { get; set; }
        public string FilialDestino { get; set; }
        public string Responsavel { get; set; }
        public bool IndicaDevolucao { get; set; }
        public string FornecedorDevolucao { get; set; }
        public DateTime Emissao { get; set; }
        public int QtdeTotal { get; set; }
        public decimal ValorTotal { get; set; }
        public decimal FatorPreco { get; set; }
        public DateTime? DataParaTransferencia { get; set; }
        public string SerieNf { get; set; }
        public string Obs { get; set; }
        public string NfSaida { get; set; }
        /// <summary>
        /// Starts as an empty string, so reading it before assignment gives "" rather than null.
        /// </summary>
        public string NumeroNfTransferencia { get; set; } = string.Empty;
        public bool SaidaEncerrada { get; set; }
        public bool RomaneioAjuste { get; set; }
        public string MovNfSaida { get; set; }
        public string MovSerieNf { get; set; }
        public string MovFilial { get; set; }
        /// <summary>
        /// This initializer runs before the constructor body, which then overwrites it with "1". A
        /// new instance therefore starts with "1", not "".
        /// </summary>
        public string StatusTransito { get; set; } = string.Empty;
        public bool SaidaCancelada { get; set; }
        public string SugestaoTransferencia { get; set; }
        public byte LxStatusSaida { get; set; }
        public string CodigoCliente { get; set; }
        /// <summary>
        /// Starts as an empty List, so callers can Add lines without a null check. Assigning the
        /// property replaces that list.
        /// </summary>
        public virtual ICollection<LojaSaidasProdutoCommand> LojaSaidaProduto { get; set; } = new List<LojaSaidasProdutoCommand>();

        /// <summary>
        /// Runs after the field initializers, so its assignments win over them. A value assigned
        /// later by a caller or deserializer replaces them in turn.
        /// </summary>
        public AddLojaSaidasCommand()
        {
            StatusTransito = "1";
            // Captures local time when the instance is built. For example, an object created at
            // 10:00 and filled in at 10:05 still reads 10:00 unless a value is assigned.
            DataParaTransferencia = DateTime.Now;
        }
    }
}
