/*
 * Ties a serial number string to a SKU and a StkSaldoDetalhe, with a flag for whether it is in
 * stock. It also collects the StkSkuSobMedidum rows that point to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_NUMERO_SERIE.
    /// </summary>
    public partial class StkNumeroSerie
    {
        public StkNumeroSerie()
        {
            // Starts StkSkuSobMedida empty, so a new instance can take related rows at once.
            StkSkuSobMedida = new HashSet<StkSkuSobMedidum>();
        }

        public int IdStkNumeroSerie { get; set; }
        public int IdBeltaro { get; set; }
        public int IdSku { get; set; }
        /// <summary>
        /// Non-nullable, so it reads 0 when unset rather than null.
        /// </summary>
        public int IdStkSaldoDetalhe { get; set; }
        public bool IndicaEmEstoque { get; set; }
        public string NumeroSerie { get; set; }

        public virtual PrdSkuProduto IdSkuNavigation { get; set; }
        public virtual StkSaldoDetalhe IdStkSaldoDetalheNavigation { get; set; }

        public virtual ICollection<StkSkuSobMedidum> StkSkuSobMedida { get; set; }
    }
}
