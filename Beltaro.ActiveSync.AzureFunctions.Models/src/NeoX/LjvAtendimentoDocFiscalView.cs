/*
 * Fiscal document tied to a sale through IdAtendimento: series, model, number, access key and
 * status. Authorization, cancellation and inutilization each get their own timestamp and protocol
 * string. The document can point to an entry note view, an exit note view, or both, and #nullable
 * disable keeps these reference members free of nullable warnings.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.DicionarioDominio;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using System;

#nullable disable

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvAtendimentoDocFiscalView
    {
        public string SerieDocumento { get; set; }
        public string ModeloDocumento { get; set; }
        public long NumeroDocumento { get; set; }
        public long IdAtendimento { get; set; }
        public long IdAtendimentoDocFiscal { get; set; }
        /// <summary>
        /// This and the next two timestamps are nullable, so an event that has not been recorded
        /// reads null.
        /// </summary>
        public DateTime? DataHoraAutorizacao { get; set; }
        public DateTime? DataHoraInutilizacao { get; set; }
        public DateTime? DataHoraCancelamento { get; set; }
        public string ProtocoloAutorizacao { get; set; }
        public string ProtocoloCancelamento { get; set; }
        public string ChaveAcesso { get; set; }
        public string Status { get; set; }
        public long? ExIdNotaFiscal { get; set; }
        public string ProtocoloInutilizacao { get; set; }
        public int? IdOperacaoFinalidadeNotaFiscal { get; set; }
        public LxStatusNf LxStatusNf { get; set; }
        /// <summary>
        /// Typed as LxFretePagoAPagar even though the property is named LxModalidadeFrete.
        /// </summary>
        public LxFretePagoAPagar LxModalidadeFrete { get; set; }
        public LnfNotaFiscalEntradaView LnfNotaFiscalEntrada { get; set; }
        public LnfNotaFiscalSaidaView LnfNotaFiscalSaida { get; set; }
    }
}
