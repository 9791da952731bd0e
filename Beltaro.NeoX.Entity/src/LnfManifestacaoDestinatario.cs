/*
 * Stores one received document summary for a branch: ChaveNfe, issuer identification, number,
 * series, value and status codes, with a navigation only to TbcFilial.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_MANIFESTACAO_DESTINATARIO.
    /// </summary>
    public partial class LnfManifestacaoDestinatario
    {
        public int IdManifestacaoDestinatario { get; set; }
        public string ChaveNfe { get; set; }
        public DateTime? DataEmissao { get; set; }
        /// <summary>
        /// DataRecebimento is the only required date; DataEmissao and all four Lx* codes are
        /// nullable.
        /// </summary>
        public DateTime DataRecebimento { get; set; }
        public string DigestValue { get; set; }
        public int IdFilialPfj { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        public string IdentificacaoEmitenteCnpj { get; set; }
        public string IdentificacaoEmitenteIe { get; set; }
        public string IdentificacaoEmitenteRazaoSocial { get; set; }
        public byte? LxConfirmacaoDestinatario { get; set; }
        public byte? LxSituacao { get; set; }
        public byte? LxTipoDocumento { get; set; }
        public byte? LxTipoNf { get; set; }
        /// <summary>
        /// Nsu, NumeroNota and SerieNota are strings, so ordering them sorts text: "10" comes
        /// before "9" unless padded.
        /// </summary>
        public string Nsu { get; set; }
        public int? NumSeqEvento { get; set; }
        public string NumeroNota { get; set; }
        public string Protocolo { get; set; }
        public string SerieNota { get; set; }
        public decimal? ValorNf { get; set; }

        public virtual TbcFilial IdFilialPfjNavigation { get; set; }
    }
}
