/*
 * Describes a unit of measure: its names, symbol, default flag, magnitude code and an optional
 * unit it derives from. It also holds every record type that refers to it, from sale taxes and
 * fiscal rules to note items, articles, SKUs and conversions. Derived units form a tree through
 * IdUnidadeDerivada, read upward via IdUnidadeDerivadaNavigation and downward via
 * InverseIdUnidadeDerivadaNavigation.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_UNIDADE_MEDIDA.
    /// </summary>
    public partial class TbcUnidadeMedida
    {
        /// <summary>
        /// Every collection starts as an empty set, so a new unit can be linked without null
        /// checks.
        /// </summary>
        public TbcUnidadeMedida()
        {
            LjvAtendimentoImpostos = new HashSet<LjvAtendimentoImposto>();
            LjvCadRegraFiscals = new HashSet<LjvCadRegraFiscal>();
            LnfNotaFiscalItemEntrada = new HashSet<LnfNotaFiscalItemEntrada>();
            LnfNotaFiscalItemSaida = new HashSet<LnfNotaFiscalItemSaida>();
            PrdArtigos = new HashSet<PrdArtigo>();
            PrdItemFiscals = new HashSet<PrdItemFiscal>();
            PrdSkuFornecedors = new HashSet<PrdSkuFornecedor>();
            TbcUnidadeExConversaos = new HashSet<TbcUnidadeExConversao>();
            TbcUnidadeMedidaConversaoUnidadeDe = new HashSet<TbcUnidadeMedidaConversao>();
            TbcUnidadeMedidaConversaoUnidadePara = new HashSet<TbcUnidadeMedidaConversao>();
            InverseIdUnidadeDerivadaNavigation = new HashSet<TbcUnidadeMedida>();
        }

        /// <summary>
        /// The key is short, so TbcUnidadeExConversao and TbcUnidadeMedidaConversao hold their unit
        /// references as short too.
        /// </summary>
        public short IdUnidadeMedida { get; set; }
        public int IdBeltaro { get; set; }
        public short? IdUnidadeDerivada { get; set; }
        public bool IndicaPadrao { get; set; }
        public byte? LxGrandezaUnidade { get; set; }
        public string NomeUnidade { get; set; }
        public string NomeUnidadePlural { get; set; }
        public string SimboloUnidade { get; set; }

        public virtual TbcUnidadeMedida IdUnidadeDerivadaNavigation { get; set; }

        public virtual ICollection<LjvAtendimentoImposto> LjvAtendimentoImpostos { get; set; }
        public virtual ICollection<LjvCadRegraFiscal> LjvCadRegraFiscals { get; set; }
        public virtual ICollection<LnfNotaFiscalItemEntrada> LnfNotaFiscalItemEntrada { get; set; }
        public virtual ICollection<LnfNotaFiscalItemSaida> LnfNotaFiscalItemSaida { get; set; }
        public virtual ICollection<PrdArtigo> PrdArtigos { get; set; }
        public virtual ICollection<PrdItemFiscal> PrdItemFiscals { get; set; }
        public virtual ICollection<PrdSkuFornecedor> PrdSkuFornecedors { get; set; }
        public virtual ICollection<TbcUnidadeExConversao> TbcUnidadeExConversaos { get; set; }
        /// <summary>
        /// A conversion names two units, IdUnidadeDe and IdUnidadePara, so each unit keeps separate
        /// collections for conversions starting from it and conversions ending at it.
        /// </summary>
        public virtual ICollection<TbcUnidadeMedidaConversao> TbcUnidadeMedidaConversaoUnidadeDe { get; set; }
        public virtual ICollection<TbcUnidadeMedidaConversao> TbcUnidadeMedidaConversaoUnidadePara { get; set; }
        public virtual ICollection<TbcUnidadeMedida> InverseIdUnidadeDerivadaNavigation { get; set; }
    }
}
