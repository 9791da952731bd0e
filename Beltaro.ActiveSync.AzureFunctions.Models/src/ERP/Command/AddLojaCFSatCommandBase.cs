/*
 * Shared shape of a CF-e SAT sale: store, terminal and equipment, totals, authorization and
 * cancellation data, and the item list in LojaCfSatItems. AddLojaCFSatCommand and
 * AddLojaCFSatCommandV1 derive from it and differ only in how StatusCfe is typed. The two protocol
 * fields are Guids, so a protocol value that is not a Guid cannot be held here.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddLojaCFSatCommandBase
    {
        public string
            CodigoFilial
        {
            get;
            set;
        } // Não é validado! Porque, está sendo preenchido conforme é identificado que o codigo da filial é alterado!

        public string Terminal { get; set; }
        public int IdEquipamento { get; set; }
        /// <summary>
        /// CfNumero is a decimal rather than an integer type; CfNumeroCancelamento below uses the
        /// same type, made nullable.
        /// </summary>
        public decimal CfNumero { get; set; }
        public string? CodigoCliente { get; set; }
        public int IdOperacaoFinalidade { get; set; }
        public DateTime? Emissao { get; set; } // Por padrão a Function ADD vai preencher com DateTime.Now!
        public DateTime? DataSaida { get; set; } // Por padrão a Function ADD vai preencher com DateTime.Now!
        public decimal QtdeTotal { get; set; }
        public decimal ValorTotalItens { get; set; }
        public decimal Desconto { get; set; }
        public decimal Encargo { get; set; }
        public decimal ValorTotal { get; set; }
        public string? Obs { get; set; }
        public bool NotaImpressa { get; set; }
        public DateTime? DataCancelamento { get; set; }
        public bool NotaCancelada { get; set; }
        public bool IndicaConsumidorFinal { get; set; }
        public byte? TipoOrigem { get; set; }
        public decimal ValorImpostoAgregar { get; set; }
        public string? ChaveCfe { get; set; }
        public Guid? ProtocoloAutorizacaoCfe { get; set; }
        /// <summary>
        /// Non-nullable, unlike the other CF-e dates, so an omitted authorization date becomes
        /// DateTime.MinValue.
        /// </summary>
        public DateTime DataAutorizacaoCfe { get; set; }
        public string? JustificativaContingencia { get; set; }
        public DateTime? DataContingencia { get; set; }
        public string? MotivoCancelamentoCfe { get; set; }
        /// <summary>
        /// Emission type and purpose are nullable bytes, 0–255, and stay null when not supplied.
        /// </summary>
        public byte? TipoEmissaoCfe { get; set; }
        public byte? FinEmissaoCfe { get; set; }
        public string? ChaveCfeCancelamento { get; set; }
        public Guid? ProtocoloCancelamentoCfe { get; set; }
        public string? ObsInteresseFisco { get; set; }
        public decimal? CfNumeroCancelamento { get; set; }
        public string? InformacaoComplementar { get; set; }
        public decimal ValorAproxImpostos { get; set; }
        /// <summary>
        /// Non-nullable byte, so an omitted value becomes 0 instead of null.
        /// </summary>
        public byte IndicaPresencaComprador { get; set; }
        public DateTime? DataHoraEmissao { get; set; }
        public DateTime? DataHoraSaida { get; set; }
        public byte? UtcDataAutorizacaoCfe { get; set; }

        /// <summary>
        /// Not initialized, so it is null until assigned; a sale with no items arrives as null
        /// unless an empty list is sent.
        /// </summary>
        public virtual ICollection<LojaCfSatItemCommand> LojaCfSatItems { get; set; }
    }
}
