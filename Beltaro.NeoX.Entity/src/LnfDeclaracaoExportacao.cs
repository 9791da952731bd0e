/*
 * Represents one declaration row that owns a collection of LnfRegistroExportacao rows, which the
 * constructor starts as an empty set.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_DECLARACAO_EXPORTACAO.
    /// </summary>
    public partial class LnfDeclaracaoExportacao
    {
        public LnfDeclaracaoExportacao()
        {
            LnfRegistroExportacaos = new HashSet<LnfRegistroExportacao>();
        }

        public int IdDeclaracaoExportacao { get; set; }
        /// <summary>
        /// DataDeclaracao and LxTipoDeclaracaoExportacao are nullable, so a row may exist without a
        /// date or type code.
        /// </summary>
        public DateTime? DataDeclaracao { get; set; }
        public int IdBeltaro { get; set; }
        public byte? LxTipoDeclaracaoExportacao { get; set; }
        public string NumeroDeclaracao { get; set; }

        public virtual ICollection<LnfRegistroExportacao> LnfRegistroExportacaos { get; set; }
    }
}
