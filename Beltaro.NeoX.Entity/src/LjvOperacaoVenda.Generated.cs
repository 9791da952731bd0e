/*
 * Holds one sale operation for a TbcBandeiraRede and a PrdTabelaPreco, optionally limited to one
 * TbcGrupoEconomico. It carries a code and descriptions, an activation window, a default discount
 * and discount limits, and flags for a required customer and custom payment. Its seven
 * collections, all created empty by the constructor, hold store overrides, payment conditions,
 * customer types, commission rules, loyalty links and the LjvAtendimento and CrmCargaLojaVendum
 * rows linked to it.
 */
namespace Beltaro.NeoX.Entity
{
    using System;
    using System.Collections.Generic;

    public partial class LjvOperacaoVenda
    {
        public LjvOperacaoVenda()
        {
            CrmCargaLojaVenda = new HashSet<CrmCargaLojaVendum>();
            LjvAtendimentos = new HashSet<LjvAtendimento>();
            LjvComissaoRegraOperacaos = new HashSet<LjvComissaoRegraOperacao>();
            LjvFidelidadeOperacaoVenda = new HashSet<LjvFidelidadeOperacaoVendum>();
            LjvOperacaoVendaCondPgtos = new HashSet<LjvOperacaoVendaCondPgto>();
            LjvOperacaoVendaLojas = new HashSet<LjvOperacaoVendaLoja>();
            LjvOperacaoVendaTipoClientes = new HashSet<LjvOperacaoVendaTipoCliente>();
        }

        public int IdBeltaro { get; set; }

        public int IdOperacaoVenda { get; set; }

        public int? IdMelraviaFiltro { get; set; }

        public int IdBandeiraRede { get; set; }

        public int IdTabPreco { get; set; }

        public string CodOperacao { get; set; } = null!;

        public string DescOperacao { get; set; } = null!;

        public string DescNaturezaOperacao { get; set; } = null!;

        /// <summary>
        /// DataAtivar and DataDesativar are both nullable, and nothing here keeps the first before
        /// the second, so a reader must handle either being null.
        /// </summary>
        public DateTime? DataAtivar { get; set; }

        public DateTime? DataDesativar { get; set; }

        /// <summary>
        /// DescontoOperacao, LimiteDesconto and LimiteDescontoGerente are nullable decimals that
        /// LjvOperacaoVendaLoja also carries for a store or group. This class holds no rule for
        /// which of those values applies.
        /// </summary>
        public decimal? DescontoOperacao { get; set; }

        public bool ClienteObrigatorio { get; set; }

        public decimal? LimiteDesconto { get; set; }

        public decimal? LimiteDescontoGerente { get; set; }

        public bool PgtoPersonalizado { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

        public virtual TbcGrupoEconomico? IdMelraviaFiltroNavigation { get; set; }

        public virtual PrdTabelaPreco IdTabPrecoNavigation { get; set; } = null!;

        public virtual ICollection<CrmCargaLojaVendum> CrmCargaLojaVenda { get; set; }

        public virtual ICollection<LjvAtendimento> LjvAtendimentos { get; set; }

        public virtual ICollection<LjvComissaoRegraOperacao> LjvComissaoRegraOperacaos { get; set; }

        public virtual ICollection<LjvFidelidadeOperacaoVendum> LjvFidelidadeOperacaoVenda { get; set; }

        public virtual ICollection<LjvOperacaoVendaCondPgto> LjvOperacaoVendaCondPgtos { get; set; }

        public virtual ICollection<LjvOperacaoVendaLoja> LjvOperacaoVendaLojas { get; set; }

        public virtual ICollection<LjvOperacaoVendaTipoCliente> LjvOperacaoVendaTipoClientes { get; set; }
    }
}
