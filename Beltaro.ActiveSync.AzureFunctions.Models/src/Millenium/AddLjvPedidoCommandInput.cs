/*
 * Models one order as classes nested inside a container type. InputData is the order header and
 * holds the customer, item, payment and delivery lists. Each delivery in turn holds a delivery
 * address and a billing address of the same address class. The container has no members of its
 * own, so callers build InputData and its children directly.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium
{
    /// <summary>
    /// Order sent to the back office with its customer, items, payments and deliveries; the type
    /// members hold the back-office enumeration names.
    /// </summary>
    public class AddLjvPedidoCommandInput
    {
        /// <summary>
        /// Order header; CodLoja here is a single string, while the customer block carries a list
        /// of store codes.
        /// </summary>
        public class InputData
        {
            public string CodLoja { get; set; }
            public string CpfCnpj { get; set; }
            public string DocCliente { get; set; }
            public string NomeClienteVarejo { get; set; }
            public string NumeroPedido { get; set; }
            public DateTime? DataPedido { get; set; }
            /// <summary>
            /// Totals are nullable decimals, so null (absent) stays distinct from 0; nothing in
            /// this class ties them to the sums of the items.
            /// </summary>
            public decimal? QtdeLiquidaTotal { get; set; }
            public decimal? QtdeEntregarTotal { get; set; }
            public decimal? ValorTotalBruto { get; set; }
            public decimal? ValorDesconto { get; set; }
            public decimal? ValorTotalLiquido { get; set; }
            public string MotivoCancelamento { get; set; }
            public string MotivoDesconto { get; set; }
            public string TipoPedido { get; set; }
            public string StatusPedido { get; set; }
            public string PedidoOrigem { get; set; }
            public string TipoEntrega { get; set; }
            public DateTime? DataAtualizacaoStatus { get; set; }
            /// <summary>
            /// The four flags are plain bool and read false when not set.
            /// </summary>
            public bool AtualizadoOms { get; set; }
            public bool AtualizadoPdv { get; set; }
            public bool IndicaEncerrado { get; set; }
            public bool IndicaPronto { get; set; }
            /// <summary>
            /// Despite its navigation-style name, it is typed as the customer command below and
            /// holds the full set of customer fields.
            /// </summary>
            public AddLjvPedidoClienteCommand IdCrmPfjNavigation { get; set; }
            public List<AddLjvPedidoItemCommand> LjvPedidoItems { get; set; }
            public List<AddLjvPedidoPgtoCommand> LjvPedidoPgtos { get; set; }
            public List<AddLjvPedidoEntregaCommand> LjvPedidoEntregas { get; set; }
        }

        public class AddLjvPedidoClienteCommand
        {
            /// <summary>
            /// This name starts with a lower-case letter, unlike the other members; a name-based
            /// mapper or serializer sees it exactly as written.
            /// </summary>
            public long idCrmPfj { get; set; }
            public string CodigoPfj { get; set; }
            public string NomeCliente { get; set; }
            public string RazaoSocialNomeCompleto { get; set; }
            public string CnpjCpf { get; set; }
            /// <summary>
            /// PfPj is a bool here but a string in the branch command, so the two cannot be
            /// assigned to each other without conversion.
            /// </summary>
            public bool PfPj { get; set; }
            public string RgIe { get; set; }
            public DateTime? DataNascimento { get; set; }
            public DateTime? DataCadastro { get; set; }
            /// <summary>
            /// DataAlteracao is the only non-nullable date of the customer and reads
            /// DateTime.MinValue when unset.
            /// </summary>
            public DateTime DataAlteracao { get; set; }
            public string Obs { get; set; }
            public bool Inativo { get; set; }
            public bool IndicaClienteLoja { get; set; }
            public string IndicadorFiscal { get; set; }
            public string RegimeTributario { get; set; }
            public string EstadoCivil { get; set; }
            public string TipoSexo { get; set; }
            public string EnderecoEletronico { get; set; }
            public string TipoTelefone { get; set; }
            public string Ddd { get; set; }
            public string Telefone { get; set; }
            public string DddCelular { get; set; }
            public string Celular { get; set; }
            public string TipoEndereco { get; set; }
            public string TipoLogradouro { get; set; }
            public string Logradouro { get; set; }
            public string Numero { get; set; }
            public string Complemento { get; set; }
            public string Bairro { get; set; }
            public string Cidade { get; set; }
            public string DescUf { get; set; }
            public string DescPais { get; set; }
            public string Cep { get; set; }
            public string ObsEndereco { get; set; }
            /// <summary>
            /// A list of single-field wrappers rather than of strings, so each store code appears
            /// as an object with its own CodLoja member.
            /// </summary>
            public List<AddLjvPedidoCodLojaCommand> CodLoja { get; set; }
        }

        public class AddLjvPedidoCodLojaCommand
        {
            public string CodLoja { get; set; }
        }

        public class AddLjvPedidoItemCommand
        {
            /// <summary>
            /// short, so a sequence number above 32767 does not fit.
            /// </summary>
            public short SeqItem { get; set; }
            public string CodBarra { get; set; }
            public bool IndicaEmbrulhaPresente { get; set; }
            public decimal? QtdeLiquidaItem { get; set; }
            public decimal? QtdeEntregarItem { get; set; }
            /// <summary>
            /// Price, discount, value and freight of an item are non-nullable and read 0 when
            /// unset, unlike the nullable quantities above them.
            /// </summary>
            public decimal PrecoBrutoItem { get; set; }
            public decimal DescontoItem { get; set; }
            public decimal ValorItem { get; set; }
            public decimal ValorFrete { get; set; }
            public string MotivoDesconto { get; set; }
            public string MotivoCancelamento { get; set; }
            public bool ItemCancelado { get; set; }
            public string TipoAtendimento { get; set; }
            public string TipoItem { get; set; }
            public string UrlImagem { get; set; }
            public string UrlSite { get; set; }
        }

        public class AddLjvPedidoPgtoCommand
        {
            public int Parcela { get; set; }
            /// <summary>
            /// byte, so the payment-type code is limited to 0 to 255, while the other type members
            /// of this order are strings.
            /// </summary>
            public byte LxTipoPgto { get; set; }
            public string AdmCartao { get; set; }
            public string MoedaIndicador { get; set; }
            /// <summary>
            /// Only the amount, due date, TEF time and card instalments are nullable; Parcela reads
            /// 0 when unset.
            /// </summary>
            public decimal? Valor { get; set; }
            public DateTime? Vencimento { get; set; }
            public string Banco { get; set; }
            public string Agencia { get; set; }
            public string ContaCorrente { get; set; }
            public string NumeroTitulo { get; set; }
            public string IdRedeControladora { get; set; }
            public string BandeiraTef { get; set; }
            public string NsuTef { get; set; }
            public DateTime? DataHoraTef { get; set; }
            public int? ParcelasCartao { get; set; }
        }

        public class AddLjvPedidoEntregaCommand
        {
            public string TipoEntrega { get; set; }
            public decimal? ValorFrete { get; set; }
            public string PeriodoEntrega { get; set; }
            public string CodPedidoExterno { get; set; }
            /// <summary>
            /// Delivery and billing addresses share one class, so a change to that class alters
            /// both.
            /// </summary>
            public AddLjvPedidoEnderecoCommand EnderecoEntrega { get; set; }
            public AddLjvPedidoEnderecoCommand EnderecoCobranca { get; set; }
        }

        public class AddLjvPedidoEnderecoCommand
        {
            public string IdentificacaoUsuario { get; set; }
            public string TipoEndereco { get; set; }
            public string TipoLogradouro { get; set; }
            public string Logradouro { get; set; }
            public string Numero { get; set; }
            public string Complemento { get; set; }
            public string Bairro { get; set; }
            public string Cidade { get; set; }
            public string DescUf { get; set; }
            public string DescPais { get; set; }
            public string Cep { get; set; }
            public string ObsEndereco { get; set; }
            /// <summary>
            /// Non-nullable here, while the back-office customer address command has a nullable
            /// Inativo.
            /// </summary>
            public bool Inativo { get; set; }
        }
    }
}
