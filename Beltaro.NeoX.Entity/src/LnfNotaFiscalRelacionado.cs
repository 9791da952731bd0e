/*
 * Describes a fiscal note related to another document: access key, issuer tax id, number, series,
 * issue date and import version. It has optional links to a fiscal model and to the issuing party.
 * It owns its related item rows and the fiscal integration requests made for it, and the
 * constructor starts both collections empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_RELACIONADA.
    /// </summary>
    public partial class LnfNotaFiscalRelacionado
    {
        public LnfNotaFiscalRelacionado()
        {
            LnfNotaFiscalItemRelacionada = new HashSet<LnfNotaFiscalItemRelacionado>();
            LnfNotaFiscalRelacionadaIntegracaoFiscals = new HashSet<LnfNotaFiscalRelacionadaIntegracaoFiscal>();
        }

        /// <summary>
        /// Int key, unlike the long keys of inbound and outbound notes; integration requests refer
        /// to it through their nullable IdNotaFiscalRelacionada.
        /// </summary>
        public int IdNotaFiscalRelacionada { get; set; }
        public string ChaveAcessoNf { get; set; }
        public string CnpjEmitenteNf { get; set; }
        /// <summary>
        /// Each descriptive field is optional, so a related note can be recorded with only some of
        /// its identifying data.
        /// </summary>
        public DateTime? DataEmissaoNf { get; set; }
        public int? ExIdAtendimento { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdModeloFiscal { get; set; }
        public int? IdPfjEmitente { get; set; }
        public string NumeroNf { get; set; }
        public string SerieNf { get; set; }
        public string VersaoNfeImportacao { get; set; }

        public virtual LcfModeloFiscal IdModeloFiscalNavigation { get; set; }
        public virtual TbcPfj IdPfjEmitenteNavigation { get; set; }

        public virtual ICollection<LnfNotaFiscalItemRelacionado> LnfNotaFiscalItemRelacionada { get; set; }
        public virtual ICollection<LnfNotaFiscalRelacionadaIntegracaoFiscal> LnfNotaFiscalRelacionadaIntegracaoFiscals { get; set; }
    }
}
