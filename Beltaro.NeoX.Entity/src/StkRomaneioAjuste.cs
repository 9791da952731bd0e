/*
 * Adds adjustment data for one StkDeposito to the StkRomaneio whose id it shares. It can point to
 * separate entrada and saida StkRomaneio rows, and its item lines sit in StkRomaneioAjusteItems.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ROMANEIO_AJUSTE.
    /// </summary>
    public partial class StkRomaneioAjuste
    {
        public StkRomaneioAjuste()
        {
            // Starts the item collection empty, so lines can be added to a new instance without a
            // null check.
            StkRomaneioAjusteItems = new HashSet<StkRomaneioAjusteItem>();
        }

        public long IdStkRomaneio { get; set; }
        public string DescInventario { get; set; }
        public int IdBeltaro { get; set; }
        public int IdStkDeposito { get; set; }
        /// <summary>
        /// These ids are nullable longs, so the entrada or saida romaneio can be absent while
        /// IdStkRomaneio always holds a value.
        /// </summary>
        public long? IdStkRomaneioEntrada { get; set; }
        public long? IdStkRomaneioSaida { get; set; }
        public bool IndicaInventarioInicial { get; set; }
        public bool IndicaSkuVenda { get; set; }
        /// <summary>
        /// Three byte? code fields, each holding 0 to 255 or null.
        /// </summary>
        public byte? LxMetodoRecontagem { get; set; }
        public byte? LxStatusInventario { get; set; }
        public byte? LxTipoAjuste { get; set; }
        public string NomeResponsavel { get; set; }
        /// <summary>
        /// NumeroContagens is an int? here, as it is on StkInventarioSetor.
        /// </summary>
        public int? NumeroContagens { get; set; }
        public string ObsInventario { get; set; }
        public string ResponsavelAjuste { get; set; }

        public virtual StkDeposito IdStkDepositoNavigation { get; set; }
        public virtual StkRomaneio IdStkRomaneioNavigation { get; set; }
        public virtual StkRomaneio IdStkRomaneioEntradaNavigation { get; set; }
        public virtual StkRomaneio IdStkRomaneioSaidaNavigation { get; set; }

        public virtual ICollection<StkRomaneioAjusteItem> StkRomaneioAjusteItems { get; set; }
    }
}
