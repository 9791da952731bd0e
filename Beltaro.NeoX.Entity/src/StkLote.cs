/*
 * Describes a lot with a code, a description and optional manufacture and expiry dates. It holds
 * no references of its own, only four collections of rows that point to it, all started empty by
 * the constructor.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_LOTE.
    /// </summary>
    public partial class StkLote
    {
        public StkLote()
        {
            StkColetaItemDetalhes = new HashSet<StkColetaItemDetalhe>();
            StkRomaneioAjusteDetalhes = new HashSet<StkRomaneioAjusteDetalhe>();
            StkRomaneioDetalhes = new HashSet<StkRomaneioDetalhe>();
            StkSaldoDetalhes = new HashSet<StkSaldoDetalhe>();
        }

        public int IdStkLote { get; set; }
        public string CodStkLote { get; set; }
        public DateTime? DataFabricacao { get; set; }
        /// <summary>
        /// Both dates are nullable, so a lot can have null here. In C#, comparing null with a date
        /// using &lt; or &gt; yields false.
        /// </summary>
        public DateTime? DataValidade { get; set; }
        public string DescStkLote { get; set; }
        public int IdBeltaro { get; set; }

        public virtual ICollection<StkColetaItemDetalhe> StkColetaItemDetalhes { get; set; }
        public virtual ICollection<StkRomaneioAjusteDetalhe> StkRomaneioAjusteDetalhes { get; set; }
        public virtual ICollection<StkRomaneioDetalhe> StkRomaneioDetalhes { get; set; }
        public virtual ICollection<StkSaldoDetalhe> StkSaldoDetalhes { get; set; }
    }
}
