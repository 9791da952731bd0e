/*
 * Holds state, federal and municipal rates with a ChaveIbpt key, a start date and a Fonte text,
 * and collects the SKU rules that point to it. Unlike most rows here, it has no IdBeltaro.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_REGRA_FISCAL_EMBUTIDO.
    /// </summary>
    public partial class LjvRegraFiscalEmbutido
    {
        public LjvRegraFiscalEmbutido()
        {
            LjvRegraFiscalSkus = new HashSet<LjvRegraFiscalSku>();
        }

        public int IdRegraFiscalEmbutido { get; set; }
        /// <summary>
        /// All three rates are decimal?, so a missing rate is null rather than 0 and must be
        /// checked before any arithmetic.
        /// </summary>
        public decimal? AliquotaEstadual { get; set; }
        public decimal? AliquotaFederal { get; set; }
        public decimal? AliquotaMunicipal { get; set; }
        public string ChaveIbpt { get; set; }
        public DateTime? DataInicioVigencia { get; set; }
        public string Fonte { get; set; }

        public virtual ICollection<LjvRegraFiscalSku> LjvRegraFiscalSkus { get; set; }
    }
}
