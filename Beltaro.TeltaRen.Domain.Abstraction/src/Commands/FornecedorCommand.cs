/*
 * Holds the FornecedorCommand record: identifying strings, a set of independent bool flags,
 * optional financial settings and an embedded CadastroCliForCommand. EntradasCommand and
 * LojaNotaFiscalCommand reference it, and it has no logic.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class FornecedorCommand
    {
        public string FornecedorNome { get; set; }
        public string? CentroCusto { get; set; }
        public string? Tipo { get; set; }
        public string? SubtipoFornecedor { get; set; }
        public string CodFornecedor { get; set; }
        public string? CondicaoPgto { get; set; }
        public string CgcCpf { get; set; }
        public bool ForneceMateriais { get; set; }
        public bool ForneceProdAcab { get; set; }
        public bool ForneceMatConsumo { get; set; }
        public bool Beneficiador { get; set; }
        public bool ForneceOutros { get; set; }
        public string? Moeda { get; set; }
        public bool Inativo { get; set; }
        public DateTime? DataParaTransferencia { get; set; }
        public short? Licenciado { get; set; }
        /// <summary>
        /// A separate property from LicenciadoRoyalties below, so setting one leaves the other
        /// unchanged.
        /// </summary>
        public decimal? LicendiadoRoyalties { get; set; }
        /// <summary>
        /// ContaContabil and CtbContaContabil are likewise two independent strings.
        /// </summary>
        public string? ContaContabil { get; set; }
        public string? CtbContaContabil { get; set; }
        public decimal? LicenciadoRoyalties { get; set; }
        public int? CqforClassificacao { get; set; }
        public bool IndicaCqfor { get; set; }
        /// <summary>
        /// Non-nullable, so both this and DescontoVencimento default to 0 when not supplied.
        /// </summary>
        public int DiasDescontoVencimento { get; set; }
        public decimal DescontoVencimento { get; set; }
        public decimal? ValorMinimoPedido { get; set; }
        public bool? IndicaTransportadora { get; set; }
        public bool IndicaMarkdown { get; set; }
        /// <summary>
        /// Non-nullable in type but not initialized, so it is null until set.
        /// </summary>
        public virtual CadastroCliForCommand CadastroCliFor { get; set; }
    }
}
