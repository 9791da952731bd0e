/*
 * Describes a fiscal document for a required LjvAtendimento, with its access key, number, series
 * and model. It has protocol strings and nullable timestamps for Autorizacao, Cancelamento,
 * Denegacao and Inutilizacao, status values, and single references to an LnfNotaFiscalSaida and an
 * LnfNotaFiscalEntrada. Its LjvIntegracaoFiscal rows sit in a set that the constructor creates
 * empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ATENDIMENTO_DOC_FISCAL.
    /// </summary>
    public partial class LjvAtendimentoDocFiscal
    {
        public LjvAtendimentoDocFiscal()
        {
            LjvIntegracaoFiscais = new HashSet<LjvIntegracaoFiscal>();
        }

        public long IdAtendimentoDocFiscal { get; set; }
        public string ChaveAcesso { get; set; }
        /// <summary>
        /// Each event has a nullable timestamp and a matching protocol string, and nothing here
        /// keeps the two in step.
        /// </summary>
        public DateTime? DataHoraAutorizacao { get; set; }
        public DateTime? DataHoraCancelamento { get; set; }
        public DateTime? DataHoraDenegacao { get; set; }
        public DateTime? DataHoraInutilizacao { get; set; }
        /// <summary>
        /// Nullable long with no navigation of its own.
        /// </summary>
        public long? ExIdNotaFiscal { get; set; }
        /// <summary>
        /// A non-nullable long, like LjvAtendimento.IdAtendimento, while other LjvAtendimento child
        /// classes hold it as long?.
        /// </summary>
        public long IdAtendimento { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdOperacaoFinalidadeNotaFiscal { get; set; }
        public bool IndicaCanceladoPdv { get; set; }
        /// <summary>
        /// short here but byte for LxStatusNf: a short spans -32768 to 32767 and a byte spans 0 to
        /// 255.
        /// </summary>
        public short LxStatusIntegracaoFiscal { get; set; }
        public byte LxStatusNf { get; set; }
        public byte? LxModalidadeFrete { get; set; }
        public string ModeloDocumento { get; set; }
        public string Motivo { get; set; }
        /// <summary>
        /// Non-nullable long, 0 on a new instance; SerieDocumento and ModeloDocumento are strings.
        /// </summary>
        public long NumeroDocumento { get; set; }
        public string ProtocoloAutorizacao { get; set; }
        public string ProtocoloCancelamento { get; set; }
        public string ProtocoloDenegacao { get; set; }
        public string ProtocoloInutilizacao { get; set; }
        public string SerieDocumento { get; set; }
        public string Status { get; set; }
        public string UrlDanfe { get; set; }

        public virtual LjvAtendimento LjvAtendimento { get; set; }
        /// <summary>
        /// Despite their plural names, both are single references rather than collections, and each
        /// starts as null.
        /// </summary>
        public virtual LnfNotaFiscalSaida LnfNotaFiscalSaidas { get; set; }
        public virtual LnfNotaFiscalEntrada LnfNotaFiscalEntradas { get; set; }

        public virtual ICollection<LjvIntegracaoFiscal> LjvIntegracaoFiscais { get; set; }
    }
}
