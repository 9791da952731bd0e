/*
 * Relates items to each other. Four nullable long keys allow an incoming or outgoing item and a
 * related incoming or outgoing item, and further optional int keys point at
 * LnfNotaFiscalRelacionado and LnfNotaFiscalSaldoRetornar.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ITEM_RELACIONADA.
    /// </summary>
    public partial class LnfNotaFiscalItemRelacionado
    {
        public int IdNotaFiscalItemRelacionada { get; set; }
        public int? ExIdSku { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// Each of the four item keys has its own navigation below, and each item type declares two
        /// sets of this row type, one for each of its two references.
        /// </summary>
        public long? IdNotaFiscalItemEntrada { get; set; }
        public long? IdNotaFiscalItemEntradaRelacionada { get; set; }
        public long? IdNotaFiscalItemSaida { get; set; }
        public long? IdNotaFiscalItemSaidaRelacionada { get; set; }
        /// <summary>
        /// These are int keys, unlike the long item keys above.
        /// </summary>
        public int? IdNotaFiscalRelacionada { get; set; }
        public int? IdNotaFiscalSaldoRetornar { get; set; }
        public short? LxDoctoRelacionado { get; set; }
        /// <summary>
        /// A required byte that reads 0 until set, while LxDoctoRelacionado above is a nullable
        /// short.
        /// </summary>
        public byte LxTipoNfRelacao { get; set; }
        public decimal? QtdeItemRelacionada { get; set; }

        public virtual LnfNotaFiscalItemEntrada IdNotaFiscalItemEntradaNavigation { get; set; }
        public virtual LnfNotaFiscalItemEntrada IdNotaFiscalItemEntradaRelacionadaNavigation { get; set; }
        public virtual LnfNotaFiscalItemSaida IdNotaFiscalItemSaidaNavigation { get; set; }
        public virtual LnfNotaFiscalItemSaida IdNotaFiscalItemSaidaRelacionadaNavigation { get; set; }
        public virtual LnfNotaFiscalRelacionado IdNotaFiscalRelacionadaNavigation { get; set; }
        public virtual LnfNotaFiscalSaldoRetornar IdNotaFiscalSaldoRetornarNavigation { get; set; }
    }
}
