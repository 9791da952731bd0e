/*
 * Maps one LcfOperacaoFinalidade to an optional LxTipoPreco byte. The operation id is required,
 * and the price type may be null, unlike the required byte of the same name on PrdTabelaPreco.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_TIPO_PRECO_OPERACAO_FINALIDADE.
    /// </summary>
    public partial class PrdTipoPrecoOperacaoFinalidade
    {
        public int IdTipoPrecoOperacaoFinalidade { get; set; }
        public int IdBeltaro { get; set; }
        public int IdOperacaoFinalidade { get; set; }
        public byte? LxTipoPreco { get; set; }

        public virtual LcfOperacaoFinalidade IdOperacaoFinalidadeNavigation { get; set; }
    }
}
