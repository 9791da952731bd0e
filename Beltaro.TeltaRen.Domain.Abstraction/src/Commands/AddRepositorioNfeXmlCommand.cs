/*
 * Holds string fields, a nested EntradasCommand and a list of RepositorioNfeXmlFatoresCommand
 * entries. ChaveNfe and ConteudoNfe start empty instead of null, and the list starts empty so
 * entries can be added directly.
 */
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddRepositorioNfeXmlCommand
    {
        public int? IdRepositorio { get; set; }
        public string ChaveNfe { get; set; } = string.Empty;
        public string NaturezaOperacaoCodigo { get; set; }
        public string TipoEntradaSaida { get; set; }
        public string ConteudoNfe { get; set; } = string.Empty;
        public string NfEntrada { get; set; }
        public string SerieNfEntrada { get; set; }
        public string NomeClifor { get; set; }
        public string Filial { get; set; }
        /// <summary>
        /// Defaults to local time at construction. Assigning a value, including null, replaces it.
        /// </summary>
        public DateTime? DataCarga { get; set; } = DateTime.Now;
        public byte? TpStatus { get; set; }
        public int IdOperacaoFinalidade { get; set; }
        public bool MovimentaEstoque { get; set; }
        public string CodEmissor { get; set; }
        public string CodDestinatario { get; set; }
        public DateTime? DataEntradaSaida { get; set; }
        /// <summary>
        /// Null until assigned, unlike the list below.
        /// </summary>
        public EntradasCommand EntradasCmd { get; set; }
        public string CondicaoPgto { get; set; }
        public string InfoPgto { get; set; }
        public List<RepositorioNfeXmlFatoresCommand> RepositorioNfeXmlFatores { get; set; } = new List<RepositorioNfeXmlFatoresCommand>();
        public string TipoConteudo { get; set; }
    }
}
