/*
 * Holds one line of AddLojaSaidasCommand.LojaSaidaProduto. Only CodigoBarra has an initializer, an
 * empty string.
 */
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class LojaSaidasProdutoCommand
    {
        public string CodigoBarra { get; set; } = string.Empty;
        /// <summary>
        /// The empty body leaves every field at its initializer or C# default.
        /// </summary>
        public LojaSaidasProdutoCommand()
        {
        }
        public string Produto { get; set; }
        public string CorProduto { get; set; }
        public decimal? Valor { get; set; }
        public decimal? Preco4 { get; set; }
        public decimal? Preco3 { get; set; }
        public decimal? Preco2 { get; set; }
        public decimal? Preco1 { get; set; }
        public int? QtdeSaida { get; set; }
        /// <summary>
        /// Nullable and not initialized here, unlike the header's field of the same name, whose
        /// constructor sets it to DateTime.Now.
        /// </summary>
        public DateTime? DataParaTransferencia { get; set; }
    }
}
