/*
 * Ties a loja, and a second loja through IdLojaEspelho, to up to four StkLojaSortimento rows held
 * in separate nullable ids. It also holds an optional coverage in days for the loja.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_LOJA_SORTIMENTO_FILTRO_LOJA.
    /// </summary>
    public partial class StkLojaSortimentoFiltroLoja
    {
        public int IdLojaSortimentoFiltroLoja { get; set; }
        public int? CoberturaEmDiasLoja { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// IdLoja and IdLojaEspelho are both non-nullable and both refer to LjvLoja. Each row
        /// therefore names two lojas, and nothing here prevents them from being the same.
        /// </summary>
        public int IdLoja { get; set; }
        public int IdLojaEspelho { get; set; }
        /// <summary>
        /// Each of these four nullable ids has its own navigation property and matches its own
        /// collection on StkLojaSortimento. A row can leave any of them null.
        /// </summary>
        public int? IdLojaSortimento { get; set; }
        public int? IdLojaSortimentoIdeal { get; set; }
        public int? IdLojaSortimentoMaximo { get; set; }
        public int? IdLojaSortimentoMinimo { get; set; }

        public virtual LjvLoja IdLojaNavigation { get; set; }
        public virtual LjvLoja IdLojaEspelhoNavigation { get; set; }
        public virtual StkLojaSortimento IdLojaSortimentoNavigation { get; set; }
        public virtual StkLojaSortimento IdLojaSortimentoIdealNavigation { get; set; }
        public virtual StkLojaSortimento IdLojaSortimentoMaximoNavigation { get; set; }
        public virtual StkLojaSortimento IdLojaSortimentoMinimoNavigation { get; set; }
    }
}
