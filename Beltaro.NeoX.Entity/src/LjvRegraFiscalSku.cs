/*
 * Applies a fiscal rule to one SKU in one store, with optional activation and deactivation dates,
 * an optional IdCfop code and an optional LjvRegraFiscalEmbutido row.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_REGRA_FISCAL_SKU.
    /// </summary>
    public partial class LjvRegraFiscalSku
    {
        public int IdRegraFiscalSku { get; set; }
        /// <summary>
        /// Both dates are nullable, so a row can be open-ended on either side, for example with
        /// only DataAtivacao set.
        /// </summary>
        public DateTime? DataAtivacao { get; set; }
        public DateTime? DataDesativacao { get; set; }
        public short? IdCfop { get; set; }
        public int IdBeltaro { get; set; }
        public int IdLoja { get; set; }
        public int IdRegraFiscal { get; set; }
        /// <summary>
        /// Here IdRegraFiscal is a plain int while IdRegraFiscalEmbutido is nullable, so every row
        /// names a rule but the embedded-rate link is optional.
        /// </summary>
        public int? IdRegraFiscalEmbutido { get; set; }
        public int IdSku { get; set; }

        public virtual LcfCodigoFiscalOperacao IdCfopNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }
        public virtual LjvRegraFiscal IdRegraFiscalNavigation { get; set; }
        public virtual LjvRegraFiscalEmbutido IdRegraFiscalEmbutidoNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuNavigation { get; set; }
    }
}
