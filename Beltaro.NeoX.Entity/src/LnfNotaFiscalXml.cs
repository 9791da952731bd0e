/*
 * Stores the electronic document exchange for an inbound or an outbound note. It holds the
 * generated and distribution XML, the JSON sent and received, error text, status, authorization
 * and cancellation protocols and times, and send and return times. The number, series, access key
 * and protocols repeat fields of LnfNotaFiscalSaida, but nothing in these classes keeps the two
 * copies equal.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_XML.
    /// </summary>
    public partial class LnfNotaFiscalXml
    {
        public int IdNotaFiscalXml { get; set; }
        public DateTime? DataEnvio { get; set; }
        public DateTime? DataHoraAutorizacaoNfe { get; set; }
        public DateTime? DataHoraCancelamento { get; set; }
        public DateTime? DataRetorno { get; set; }
        public int? EfetuarCancManual { get; set; }
        public string Erro { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// Both note ids are nullable, so one class serves inbound and outbound notes alike.
        /// </summary>
        public long? IdNotaFiscalEntrada { get; set; }
        public long? IdNotaFiscalSaida { get; set; }
        /// <summary>
        /// These two flags are required and start false on a new instance.
        /// </summary>
        public bool IndicaAtendimentoNaoAtualizado { get; set; }
        public bool IndicaCancInut { get; set; }
        /// <summary>
        /// Raw payloads are kept as plain strings with no size limit set here.
        /// </summary>
        public string JsonEnvio { get; set; }
        public string JsonRecebido { get; set; }
        public short? LxStatusNfe { get; set; }
        public string MsNotaPremiadaCodigo { get; set; }
        public string MsNotaPremiadaMensagem { get; set; }
        public string NfDanfeChave { get; set; }
        public long? NfNumero { get; set; }
        public string NfSerie { get; set; }
        public string ProtocoloAutorizacao { get; set; }
        public string ProtocoloCancelamento { get; set; }
        public string XmlDistribuicao { get; set; }
        public string XmlGerado { get; set; }

        public virtual LnfNotaFiscalEntrada LnfNotaFiscalEntrada { get; set; }
        public virtual LnfNotaFiscalSaida LnfNotaFiscalSaida { get; set; }
    }
}
