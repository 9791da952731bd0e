/*
 * Holds one TbcFornecedor row as plain settable properties: scalar ids and flags, single
 * references to related rows, and two child collections that the constructor creates empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_FORNECEDOR.
    /// </summary>
    public partial class TbcFornecedor
    {
        /// <summary>
        /// Creating both sets here lets callers Add children to a new instance without a null
        /// check, but assigning null through a setter undoes that.
        /// </summary>
        public TbcFornecedor()
        {
            LnfCondicaoPagamentoFiltros = new HashSet<LnfCondicaoPagamentoFiltro>();
            PrdSkuFornecedors = new HashSet<PrdSkuFornecedor>();
        }

        public int IdFornecedor { get; set; }
        public string CodigoFornecedor { get; set; }
        public int? IdCondicaoPagamento { get; set; }
        public int? IdDocumentoClasse { get; set; }
        public int IdBeltaro { get; set; }
        public short? IdMoedaIndicador { get; set; }
        public int? IdTabPreco { get; set; }
        public bool Inativo { get; set; }
        public bool IndicaFornecedorProdutos { get; set; }
        public bool IndicaLicenciado { get; set; }
        /// <summary>
        /// LxTipoFrete is a non-nullable byte, so it is 0 on a new instance until set.
        /// </summary>
        public byte LxTipoFrete { get; set; }
        public string NomeFornecedor { get; set; }

        public virtual LnfCondicaoPagamento IdCondicaoPagamentoNavigation { get; set; }
        /// <summary>
        /// Unlike the other references, this one has no matching id property in this class; TbcPfj
        /// carries a single TbcFornecedor reference that points the other way.
        /// </summary>
        public virtual TbcPfj TbcPfj { get; set; }
        public virtual TcsMoedaIndicador IdMoedaIndicadorNavigation { get; set; }
        public virtual PrdTabelaPreco IdTabPrecoNavigation { get; set; }

        public virtual ICollection<LnfCondicaoPagamentoFiltro> LnfCondicaoPagamentoFiltros { get; set; }
        public virtual ICollection<PrdSkuFornecedor> PrdSkuFornecedors { get; set; }
    }
}
