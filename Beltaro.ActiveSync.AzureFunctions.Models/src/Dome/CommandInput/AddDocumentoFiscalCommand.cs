/*
 * Describes a single document payload as a Newtonsoft.Json contract: each property is bound to a
 * fixed JSON key by its JsonProperty attribute, so the wire names follow the attribute strings and
 * renaming a C# property does not change them. Nested objects and lists use types from the Common
 * namespace, so deserializing this root fills the whole tree in one pass. When a key is absent,
 * properties declared with ? stay null and plain value types fall back to 0 or their default.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput
{
    /// <summary>
    /// Base class for AddDocumentoFiscalEntradaInput and AddDocumentoFiscalSaidaInput, which add no
    /// members, so any key added or renamed here changes both payloads.
    /// </summary>
    public class AddDocumentoFiscalCommand
    {
        [JsonProperty("chave")]
        public string Chave { get; set; }

        [JsonProperty("tipoFormato")]
        public int TipoFormato { get; set; }

        [JsonProperty("codigoEmpresa")]
        public string CodigoEmpresa { get; set; }

        [JsonProperty("codigoContribuinte")]
        public string CodigoContribuinte { get; set; }

        /// <summary>
        /// A single AddParceiroCommand under the key parceiro, held apart from the Parceiros list
        /// below; filling one does not fill the other.
        /// </summary>
        [JsonProperty("parceiro")]
        public AddParceiroCommand? Parceiro { get; set; }

        [JsonProperty("inscricaoMunicipal")]
        public string? InscricaoMunicipal { get; set; }

        [JsonProperty("inscricaoEstadualSubstituto")]
        public string? InscricaoEstadualSubstituto { get; set; }

        /// <summary>
        /// Plain int, so a payload without operacao reads as 0 and cannot be told apart from an
        /// explicit 0; the same holds for the other int members declared without ?.
        /// </summary>
        [JsonProperty("operacao")]
        public int Operacao { get; set; }

        [JsonProperty("emitidaContribuinte")]
        public int? EmitidaContribuinte { get; set; }

        [JsonProperty("finalidadeNotaFiscal")]
        public int? FinalidadeNotaFiscal { get; set; }

        [JsonProperty("serie")]
        public string? Serie { get; set; }

        [JsonProperty("subserie")]
        public int? Subserie { get; set; }

        [JsonProperty("modelo")]
        public int Modelo { get; set; }

        [JsonProperty("modeloServico")]
        public int? ModeloServico { get; set; }

        /// <summary>
        /// Limited to the int range, so a JSON number above 2,147,483,647 makes deserialization
        /// fail instead of being stored.
        /// </summary>
        [JsonProperty("numeroDocumento")]
        public int NumeroDocumento { get; set; }

        [JsonProperty("chaveNFe")]
        public string? ChaveNFe { get; set; }

        /// <summary>
        /// Newtonsoft parses ISO 8601 date text into DateTime; a JSON null or a missing key leaves
        /// this null.
        /// </summary>
        [JsonProperty("dataEmissao")]
        public DateTime? DataEmissao { get; set; }

        [JsonProperty("dataEntradaSaida")]
        public DateTime? DataEntradaSaida { get; set; }

        [JsonProperty("dataExecucaoServico")]
        public DateTime? DataExecucaoServico { get; set; }

        [JsonProperty("localExecucaoServico")]
        public int? LocalExecucaoServico { get; set; }

        [JsonProperty("periodoEscrituracao")]
        public DateTime? PeriodoEscrituracao { get; set; }

        [JsonProperty("situacao")]
        public int Situacao { get; set; }

        [JsonProperty("dataCancelamento")]
        public DateTime? DataCancelamento { get; set; }

        [JsonProperty("motivoCancelamento")]
        public string? MotivoCancelamento { get; set; }

        [JsonProperty("tipoPagamento")]
        public int TipoPagamento { get; set; }

        [JsonProperty("tipoConsumo")]
        public int? TipoConsumo { get; set; }

        [JsonProperty("codigoClasseConsumo")]
        public int? CodigoClasseConsumo { get; set; }

        [JsonProperty("tipoLigacao")]
        public int? TipoLigacao { get; set; }

        [JsonProperty("grupoTensao")]
        public int? GrupoTensao { get; set; }

        [JsonProperty("codigoObra")]
        public string? CodigoObra { get; set; }

        [JsonProperty("codigoObraFilial")]
        public string? CodigoObraFilial { get; set; }

        [JsonProperty("codigoCNO")]
        public string? CodigoCNO { get; set; }

        [JsonProperty("municipioRecolhimentoISSCodigoIBGE")]
        public int? MunicipioRecolhimentoISSCodigoIBGE { get; set; }

        [JsonProperty("municipioExecucaoServicoCodigoIBGE")]
        public int? MunicipioExecucaoServicoCodigoIBGE { get; set; }

        [JsonProperty("operacaoConsumidorFinal")]
        public int? OperacaoConsumidorFinal { get; set; }

        [JsonProperty("presencaComprador")]
        public int? PresencaComprador { get; set; }

        /// <summary>
        /// Typed int?, unlike the string inscricao members above, so a non-numeric value under this
        /// key makes deserialization fail instead of being kept as text.
        /// </summary>
        [JsonProperty("inscricaoEstadualDestinatario")]
        public int? InscricaoEstadualDestinatario { get; set; }

        [JsonProperty("notaFiscalAtivo")]
        public int? NotaFiscalAtivo { get; set; }

        [JsonProperty("codigoReferenciaIntegracao")]
        public string? CodigoReferenciaIntegracao { get; set; }

        [JsonProperty("numeroLancamentoContabil")]
        public string? NumeroLancamentoContabil { get; set; }

        /// <summary>
        /// Declared without ?, but the annotation is only a compile-time hint, so a payload without
        /// totais still leaves this null; Transporte and InformacoesAdicionais behave the same way.
        /// </summary>
        [JsonProperty("totais")]
        public AddTotaisCommand Totais { get; set; }

        [JsonProperty("transporte")]
        public AddTransporteCommand Transporte { get; set; }

        [JsonProperty("cobranca")]
        public AddCobrancaCommand? Cobranca { get; set; }

        [JsonProperty("informacoesAdicionais")]
        public AddInformacoesAdicionaisCommand InformacoesAdicionais { get; set; }

        /// <summary>
        /// Null when itens is absent and an empty list when the JSON array is []; Parceiros behaves
        /// the same way.
        /// </summary>
        [JsonProperty("itens")]
        public List<AddItemDetalheCommand> Itens { get; set; }

        [JsonProperty("parceiros")]
        public List<AddParceiroCommand> Parceiros { get; set; }

        [JsonProperty("impostosRetidos")]
        public List<AddImpostosRetidoCommand>? ImpostosRetidos { get; set; }

        [JsonProperty("complementosConhecimentoTransporte")]
        public List<AddComplementosConhecimentoTransporteCommand>? ComplementosConhecimentoTransporte { get; set; }

        [JsonProperty("notasFiscaisConhecimentoTransporte")]
        public List<AddNotasFiscaisConhecimentoTransporteCommand>? NotasFiscaisConhecimentoTransporte { get; set; }

        [JsonProperty("observacoes")]
        public List<AddObservacoCommand>? Observacoes { get; set; }

        [JsonProperty("indIntermediario")]
        public int IndIntermediario { get; set; }

        [JsonProperty("mensagensIntegracao")]
        public string? MensagensIntegracao { get; set; }

        [JsonProperty("statusIntegracaoAvalara")]
        public int StatusIntegracaoAvalara { get; set; }
    }
}
