/*
 * Pairs an IdNotaFiscalEntrada with an IdImposto and carries nullable amounts for that pair. It
 * has no IdBeltaro column, and its references are named after their types.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    public partial class LnfNotaFiscalEntradaImpostoSum
    {
        public long IdNotaFiscalEntrada { get; set; }
        public short IdImposto { get; set; }
        public string CodSituacaoTributaria { get; set; }
        public decimal? Aliquota { get; set; }
        public decimal? ValorBaseImposto { get; set; }
        /// <summary>
        /// Null means no value was stored, which is not the same as zero.
        /// </summary>
        public decimal? ValorImposto { get; set; }
        public decimal? ValorRedBc { get; set; }
        public decimal? ValorOpr { get; set; }

        public virtual LnfNotaFiscalEntrada LnfNotaFiscalEntrada { get; set; }
        public virtual LcfImposto LcfImposto { get; set; }
    }
}
