/*
 * Describes one item entry: a NumeroSequencia, an Item object of type AddDadosItemCommand for the
 * product data, then the same fiscal, amount, tax and list members that AddItemCommand carries
 * inline. Unlike AddItemCommand, its codes and amounts are nullable. A key missing from the JSON,
 * or a JSON null, stays null instead of becoming 0, so a reader can tell a value that was not
 * given from zero. Each wire name is fixed by its JsonProperty attribute.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddItemDetalheCommand
    {
        [JsonProperty("numeroSequencia")]
        public int NumeroSequencia { get; set; }

        /// <summary>
        /// Item is null until set, so code that reads the item's data must check it before use.
        /// </summary>
        [JsonProperty("item")]
        public AddDadosItemCommand Item { get; set; }

        [JsonProperty("descricaoComplementar")]
        public string DescricaoComplementar { get; set; }

        [JsonProperty("codigoFCI")]
        public string CodigoFCI { get; set; }

        [JsonProperty("codigoServicoMunicipal")]
        public string CodigoServicoMunicipal { get; set; }

        [JsonProperty("descricaoServicoMunicipal")]
        public string DescricaoServicoMunicipal { get; set; }

        /// <summary>
        /// Nullable here, unlike in AddItemCommand, so a missing cfop stays null rather than 0,
        /// while a value such as 5102 is still sent as a JSON number.
        /// </summary>
        [JsonProperty("cfop")]
        public int? Cfop { get; set; }

        [JsonProperty("cfopEmitente")]
        public int? CfopEmitente { get; set; }

        [JsonProperty("cfopComplemento")]
        public string CfopComplemento { get; set; }

        [JsonProperty("codigoInformacaoAdicional")]
        public string CodigoInformacaoAdicional { get; set; }

        [JsonProperty("naturezaOperacao")]
        public AddNaturezaOperacaoCommand NaturezaOperacao { get; set; }

        [JsonProperty("unidadeMedida")]
        public AddUnidadeMedidaCommand UnidadeMedida { get; set; }

        /// <summary>
        /// Quantidade, ValorUnidade and ValorTotal are independent. With Quantidade 3 and
        /// ValorUnidade 2.5, this class does not set ValorTotal to 7.5, and it stays null unless
        /// assigned.
        /// </summary>
        [JsonProperty("quantidade")]
        public double? Quantidade { get; set; }

        [JsonProperty("valorUnidade")]
        public double? ValorUnidade { get; set; }

        [JsonProperty("valorTotal")]
        public double? ValorTotal { get; set; }

        [JsonProperty("valorDescontoComercial")]
        public double? ValorDescontoComercial { get; set; }

        [JsonProperty("valorDescontoZonaFranca")]
        public double? ValorDescontoZonaFranca { get; set; }

        [JsonProperty("valorDespesaAduaneira")]
        public double? ValorDespesaAduaneira { get; set; }

        [JsonProperty("valorFrete")]
        public double? ValorFrete { get; set; }

        [JsonProperty("valorSeguro")]
        public double? ValorSeguro { get; set; }

        [JsonProperty("valorOutrasDespesas")]
        public double? ValorOutrasDespesas { get; set; }

        [JsonProperty("valorContabil")]
        public double? ValorContabil { get; set; }

        [JsonProperty("valorDeducao")]
        public double? ValorDeducao { get; set; }

        [JsonProperty("valorMaterialTerceiro")]
        public double? ValorMaterialTerceiro { get; set; }

        [JsonProperty("movimentacaoFisica")]
        public int? MovimentacaoFisica { get; set; }

        /// <summary>
        /// ControleMovimentacaoFiscal and NumeroSequencia are the only non-nullable ints in this
        /// class. A missing key reads as 0, and a JSON null makes Newtonsoft throw during
        /// deserialization.
        /// </summary>
        [JsonProperty("controleMovimentacaoFiscal")]
        public int ControleMovimentacaoFiscal { get; set; }

        [JsonProperty("tipoDocumentoImportacao")]
        public int? TipoDocumentoImportacao { get; set; }

        [JsonProperty("codigoEspecificoBeneficioFiscal")]
        public string CodigoEspecificoBeneficioFiscal { get; set; }

        [JsonProperty("atoConcessionarioDrawback")]
        public string AtoConcessionarioDrawback { get; set; }

        [JsonProperty("numeroDocumentoImportacao")]
        public string NumeroDocumentoImportacao { get; set; }

        [JsonProperty("registroExportacao")]
        public string RegistroExportacao { get; set; }

        [JsonProperty("codigoNaturezaBaseCalculoCreditos")]
        public string CodigoNaturezaBaseCalculoCreditos { get; set; }

        [JsonProperty("naturezaReceita")]
        public string NaturezaReceita { get; set; }

        [JsonProperty("codigoContaContabilAnalitica")]
        public string CodigoContaContabilAnalitica { get; set; }

        /// <summary>
        /// OrigemCredito through TipoFrete are nullable int codes, so null means no value and 0 is
        /// free to be a real code.
        /// </summary>
        [JsonProperty("origemCredito")]
        public int? OrigemCredito { get; set; }

        [JsonProperty("rateioProporcionalCredito")]
        public int? RateioProporcionalCredito { get; set; }

        [JsonProperty("naturezaFrete")]
        public int? NaturezaFrete { get; set; }

        [JsonProperty("tipoFrete")]
        public int? TipoFrete { get; set; }

        [JsonProperty("centroCusto")]
        public AddCommandCentroCusto CentroCusto { get; set; }

        [JsonProperty("categoriaDocumentoFiscal")]
        public string CategoriaDocumentoFiscal { get; set; }

        [JsonProperty("numeroPedidoCliente")]
        public string NumeroPedidoCliente { get; set; }

        [JsonProperty("codigoReferenciaIntegracao")]
        public string CodigoReferenciaIntegracao { get; set; }

        [JsonProperty("linhaPedidoCliente")]
        public int? LinhaPedidoCliente { get; set; }

        /// <summary>
        /// Imposto and Operacao use the same nested types as AddItemCommand, so a change to those
        /// types affects both payloads.
        /// </summary>
        [JsonProperty("imposto")]
        public AddImpostoCommand Imposto { get; set; }

        [JsonProperty("operacao")]
        public AddOperacaoCommand Operacao { get; set; }

        /// <summary>
        /// These lists stay null until set, and a null list serializes as null while an empty one
        /// serializes as [].
        /// </summary>
        [JsonProperty("ressarcimentosComplementosICMSST")]
        public List<AddRessarcimentosComplementosICMSSTCommand> RessarcimentosComplementosICMSST { get; set; }

        [JsonProperty("importacoes")]
        public List<AddImportacoCommand> Importacoes { get; set; }

        [JsonProperty("informacoesAdicionais")]
        public List<AddInformacoesAdicionaisCommand> InformacoesAdicionais { get; set; }
    }
}
