/*
 * Describes one item to be added, with its code, description, unit and classification inline,
 * followed by fiscal codes, amounts, tax objects and lists. Nested members use the same
 * Add...Command types as AddItemDetalheCommand. Here, though, codes and amounts are non-nullable,
 * while AddItemDetalheCommand keeps most of them nullable and moves the product data into an Item
 * object. Each key name comes from its JsonProperty attribute, so a C# property can be renamed
 * freely, but editing the attribute string changes the wire format.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    /// <summary>
    /// Item payload whose numeric fields are non-nullable (codes int, amounts double). They are
    /// always serialized and default to 0 when unassigned, so an omitted value reaches the service as 0.
    /// </summary>
    public class AddItemCommand
    {
        [JsonProperty("codigo")]
        public string Codigo { get; set; }

        [JsonProperty("descricao")]
        public string Descricao { get; set; }

        /// <summary>
        /// Nested objects such as UnidadeMedida stay null until assigned, because nothing in this
        /// class creates them.
        /// </summary>
        [JsonProperty("unidadeMedida")]
        public AddUnidadeMedidaCommand UnidadeMedida { get; set; }

        /// <summary>
        /// Deserializing a JSON null into this int makes Newtonsoft throw, while a missing key
        /// leaves 0, so 0 cannot be told apart from a value that was not sent.
        /// </summary>
        [JsonProperty("tipoItem")]
        public int TipoItem { get; set; }

        [JsonProperty("classificacaoFiscal")]
        public AddClassificacaoFiscalCommand ClassificacaoFiscal { get; set; }

        [JsonProperty("cest")]
        public AddCestCommand Cest { get; set; }

        [JsonProperty("origemItem")]
        public AddOrigemItemCommand OrigemItem { get; set; }

        [JsonProperty("codigoBarra")]
        public string CodigoBarra { get; set; }

        [JsonProperty("codigoListaServico")]
        public string CodigoListaServico { get; set; }

        /// <summary>
        /// Nothing here checks that NumeroSequencia is unique or ordered among sibling items, so
        /// the caller must assign it.
        /// </summary>
        [JsonProperty("numeroSequencia")]
        public int NumeroSequencia { get; set; }

        [JsonProperty("descricaoComplementar")]
        public string DescricaoComplementar { get; set; }

        [JsonProperty("codigoFCI")]
        public string CodigoFCI { get; set; }

        [JsonProperty("codigoServicoMunicipal")]
        public string CodigoServicoMunicipal { get; set; }

        [JsonProperty("descricaoServicoMunicipal")]
        public string DescricaoServicoMunicipal { get; set; }

        /// <summary>
        /// Cfop and CfopEmitente are ints sent as JSON numbers, while CfopComplemento is a free
        /// string, and nothing here checks that the codes agree.
        /// </summary>
        [JsonProperty("cfop")]
        public int Cfop { get; set; }

        [JsonProperty("cfopEmitente")]
        public int CfopEmitente { get; set; }

        [JsonProperty("cfopComplemento")]
        public string CfopComplemento { get; set; }

        [JsonProperty("codigoInformacaoAdicional")]
        public string CodigoInformacaoAdicional { get; set; }

        [JsonProperty("naturezaOperacao")]
        public AddNaturezaOperacaoCommand NaturezaOperacao { get; set; }

        /// <summary>
        /// Quantity and all of the amounts below are non-nullable doubles, as in the other Dome
        /// models, so 2.5 units or 10.99 are held as they are and 0 is sent when not set.
        /// </summary>
        [JsonProperty("quantidade")]
        public double Quantidade { get; set; }

        [JsonProperty("valorUnidade")]
        public double ValorUnidade { get; set; }

        /// <summary>
        /// ValorTotal is not computed from Quantidade, ValorUnidade or any discount. With
        /// Quantidade 2.5 and ValorUnidade 4, the caller must set 10 here itself, or the value
        /// stays 0.
        /// </summary>
        [JsonProperty("valorTotal")]
        public double ValorTotal { get; set; }

        [JsonProperty("valorDescontoComercial")]
        public double ValorDescontoComercial { get; set; }

        [JsonProperty("valorDescontoZonaFranca")]
        public double ValorDescontoZonaFranca { get; set; }

        [JsonProperty("valorDespesaAduaneira")]
        public double ValorDespesaAduaneira { get; set; }

        [JsonProperty("valorFrete")]
        public double ValorFrete { get; set; }

        [JsonProperty("valorSeguro")]
        public double ValorSeguro { get; set; }

        [JsonProperty("valorOutrasDespesas")]
        public double ValorOutrasDespesas { get; set; }

        [JsonProperty("valorContabil")]
        public double ValorContabil { get; set; }

        [JsonProperty("valorDeducao")]
        public double ValorDeducao { get; set; }

        [JsonProperty("valorMaterialTerceiro")]
        public double ValorMaterialTerceiro { get; set; }

        /// <summary>
        /// These int codes follow the same rule: 0 is also the unset value, so a code whose real
        /// meaning is 0 cannot be told apart from one left out.
        /// </summary>
        [JsonProperty("movimentacaoFisica")]
        public int MovimentacaoFisica { get; set; }

        [JsonProperty("controleMovimentacaoFiscal")]
        public int ControleMovimentacaoFiscal { get; set; }

        [JsonProperty("tipoDocumentoImportacao")]
        public int TipoDocumentoImportacao { get; set; }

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

        [JsonProperty("origemCredito")]
        public int OrigemCredito { get; set; }

        [JsonProperty("rateioProporcionalCredito")]
        public int RateioProporcionalCredito { get; set; }

        [JsonProperty("naturezaFrete")]
        public int NaturezaFrete { get; set; }

        [JsonProperty("tipoFrete")]
        public int TipoFrete { get; set; }

        [JsonProperty("centroCusto")]
        public AddCommandCentroCusto CentroCusto { get; set; }

        [JsonProperty("categoriaDocumentoFiscal")]
        public string CategoriaDocumentoFiscal { get; set; }

        [JsonProperty("numeroPedidoCliente")]
        public string NumeroPedidoCliente { get; set; }

        [JsonProperty("codigoReferenciaIntegracao")]
        public string CodigoReferenciaIntegracao { get; set; }

        [JsonProperty("linhaPedidoCliente")]
        public int LinhaPedidoCliente { get; set; }

        /// <summary>
        /// Imposto holds one object per tax, and any tax left null there is written as null under
        /// default settings.
        /// </summary>
        [JsonProperty("imposto")]
        public AddImpostoCommand Imposto { get; set; }

        [JsonProperty("operacao")]
        public AddOperacaoCommand Operacao { get; set; }

        /// <summary>
        /// The three lists are null until set. An empty list serializes as [] and a null one as
        /// null, so assigning new List&lt;T&gt;() and leaving the list null produce different JSON.
        /// </summary>
        [JsonProperty("ressarcimentosComplementosICMSST")]
        public List<AddRessarcimentosComplementosICMSSTCommand> RessarcimentosComplementosICMSST { get; set; }

        [JsonProperty("importacoes")]
        public List<AddImportacoCommand> Importacoes { get; set; }

        [JsonProperty("informacoesAdicionais")]
        public List<AddInformacoesAdicionaisCommand> InformacoesAdicionais { get; set; }
    }
}
