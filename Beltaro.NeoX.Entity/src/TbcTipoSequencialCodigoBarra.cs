/*
 * Describes a barcode sequence type, whether it carries a check digit, its optional fixed and
 * total lengths, and the sequences that use it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_TIPO_SEQUENCIAL_CODIGO_BARRA.
    /// </summary>
    public partial class TbcTipoSequencialCodigoBarra
    {
        /// <summary>
        /// The sequence collection starts as an empty set, so a new type can collect sequences
        /// without a null check.
        /// </summary>
        public TbcTipoSequencialCodigoBarra()
        {
            TbcSequencialCodigoBarras = new HashSet<TbcSequencialCodigoBarra>();
        }

        public int IdTipoSequencialCodigoBarra { get; set; }
        public string DescTipoSequencialCodigoBarra { get; set; }
        public bool FlagDigitoVerificador { get; set; }
        public int IdBeltaro { get; set; }
        public int? TamanhoFixo { get; set; }
        public int? TamanhoTotal { get; set; }

        public virtual ICollection<TbcSequencialCodigoBarra> TbcSequencialCodigoBarras { get; set; }
    }
}
