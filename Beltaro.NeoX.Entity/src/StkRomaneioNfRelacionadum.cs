/*
 * Describes an invoice that romaneio item links refer to: access key, issuer tax number and party,
 * fiscal model, number, series and date. StkRomaneioItemRelacaos lists the StkRomaneioItemRelacao
 * rows that point at it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ROMANEIO_NF_RELACIONADA.
    /// </summary>
    public partial class StkRomaneioNfRelacionadum
    {
        /// <summary>
        /// The link collection starts empty, so relations can be attached to a new row.
        /// </summary>
        public StkRomaneioNfRelacionadum()
        {
            StkRomaneioItemRelacaos = new HashSet<StkRomaneioItemRelacao>();
        }

        public int IdRomaneioNfRelacionada { get; set; }
        public string ChaveAcessoNf { get; set; }
        public string CnpjEmitenteNf { get; set; }
        public DateTime? DataEmissaoNf { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// The fiscal model is required, while the issuer party IdPfjEmitente is optional.
        /// </summary>
        public int IdModeloFiscal { get; set; }
        public int? IdPfjEmitente { get; set; }
        /// <summary>
        /// NumeroNf is a long and SerieNf is a string.
        /// </summary>
        public long? NumeroNf { get; set; }
        public string SerieNf { get; set; }

        public virtual LcfModeloFiscal IdModeloFiscalNavigation { get; set; }
        public virtual TbcPfj IdPfjEmitenteNavigation { get; set; }

        public virtual ICollection<StkRomaneioItemRelacao> StkRomaneioItemRelacaos { get; set; }
    }
}
