/*
 * Holds one seller: code, CPF, email, birth and activation dates, home store, role flags,
 * commission percentage, a TcsUsuario link, a password and a nickname. Sellers form a tree through
 * IdSupervisor, and InverseIdSupervisorNavigation lists the direct subordinates. Seventeen reverse
 * collections, including two separate ones for LjvCaixaCtrl, refer back to the seller, and the
 * constructor starts each as an empty HashSet so code can add to them without null checks.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_VENDEDOR.
    /// </summary>
    public partial class LjvVendedor
    {
        public LjvVendedor()
        {
            CrmCarteiras = new HashSet<CrmCarteira>();
            CrmFidLancamentos = new HashSet<CrmFidLancamento>();
            LjvAtendimentoDescontos = new HashSet<LjvAtendimentoDesconto>();
            LjvAtendimentoVendedors = new HashSet<LjvAtendimentoVendedor>();
            // LjvCaixaCtrl refers to sellers in two roles, so there are two collections; a seller
            // who is both the period manager and the cash operator of the same LjvCaixaCtrl row
            // appears in both.
            LjvCaixaCtrlGerentePeriodo = new HashSet<LjvCaixaCtrl>();
            LjvCaixaCtrlOperadorCaixa = new HashSet<LjvCaixaCtrl>();
            LjvComissaoPeriodoDetalhes = new HashSet<LjvComissaoPeriodoDetalhe>();
            LjvComissaoPeriodoLojas = new HashSet<LjvComissaoPeriodoLoja>();
            LjvComissaoRegraBases = new HashSet<LjvComissaoRegraBase>();
            LjvComissaoRegraProdutos = new HashSet<LjvComissaoRegraProduto>();
            LjvCtrlLogs = new HashSet<LjvCtrlLog>();
            LjvCtrls = new HashSet<LjvCtrl>();
            LjvMetaVendedors = new HashSet<LjvMetaVendedor>();
            LjvPedidoVendedors = new HashSet<LjvPedidoVendedor>();
            LjvVendedorHorarios = new HashSet<LjvVendedorHorario>();
            LjvVendedorLojas = new HashSet<LjvVendedorLoja>();
            // Holds only the sellers whose IdSupervisor equals this IdVendedor, so reaching every
            // level below a supervisor means walking these collections recursively.
            InverseIdSupervisorNavigation = new HashSet<LjvVendedor>();
        }

        public int IdVendedor { get; set; }
        public string CodVendedor { get; set; }
        public string Cpf { get; set; }
        /// <summary>
        /// DataAtivacao and DataDesativacao are non-nullable and read DateTime.MinValue when unset,
        /// while DataNascimento and DataReativacao are nullable; the class does not tie Inativo to
        /// any of these dates.
        /// </summary>
        public DateTime DataAtivacao { get; set; }
        public DateTime DataDesativacao { get; set; }
        public DateTime? DataNascimento { get; set; }
        public DateTime? DataReativacao { get; set; }
        public string DescCargo { get; set; }
        public string Email { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// IdLoja names a single store, and the LjvVendedorLojas collection can hold further store
        /// links for the same seller.
        /// </summary>
        public int IdLoja { get; set; }
        /// <summary>
        /// Null means the seller has no supervisor, so a walk upward through IdSupervisorNavigation
        /// stops at such a seller.
        /// </summary>
        public int? IdSupervisor { get; set; }
        /// <summary>
        /// IdUsuario is long? that links to TcsUsuario through IdUsuarioNavigation; null means no
        /// user is linked.
        /// </summary>
        public long? IdUsuario { get; set; }
        public bool Inativo { get; set; }
        /// <summary>
        /// The four Indica flags are independent bools, so a seller can have, for example, both
        /// IndicaGerente and IndicaOperadorCaixa set to true.
        /// </summary>
        public bool IndicaAcessoGerencial { get; set; }
        public bool IndicaGerente { get; set; }
        public bool IndicaOperadorCaixa { get; set; }
        public bool IndicaSomenteCrm { get; set; }
        public string NomeVendedor { get; set; }
        /// <summary>
        /// Decimal keeps the percentage exact, so a value such as 2.5 stays 2.5 with no binary
        /// rounding.
        /// </summary>
        public decimal PorcentagemComissao { get; set; }
        public string Senha { get; set; }
        public string VendedorApelido { get; set; }

        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }
        public virtual LjvVendedor IdSupervisorNavigation { get; set; }
        public virtual TcsUsuario IdUsuarioNavigation { get; set; }

        public virtual ICollection<CrmCarteira> CrmCarteiras { get; set; }
        public virtual ICollection<CrmFidLancamento> CrmFidLancamentos { get; set; }
        public virtual ICollection<LjvAtendimentoDesconto> LjvAtendimentoDescontos { get; set; }
        public virtual ICollection<LjvAtendimentoVendedor> LjvAtendimentoVendedors { get; set; }
        public virtual ICollection<LjvCaixaCtrl> LjvCaixaCtrlGerentePeriodo { get; set; }
        public virtual ICollection<LjvCaixaCtrl> LjvCaixaCtrlOperadorCaixa { get; set; }
        public virtual ICollection<LjvComissaoPeriodoDetalhe> LjvComissaoPeriodoDetalhes { get; set; }
        public virtual ICollection<LjvComissaoPeriodoLoja> LjvComissaoPeriodoLojas { get; set; }
        public virtual ICollection<LjvComissaoRegraBase> LjvComissaoRegraBases { get; set; }
        public virtual ICollection<LjvComissaoRegraProduto> LjvComissaoRegraProdutos { get; set; }
        public virtual ICollection<LjvCtrlLog> LjvCtrlLogs { get; set; }
        public virtual ICollection<LjvCtrl> LjvCtrls { get; set; }
        public virtual ICollection<LjvMetaVendedor> LjvMetaVendedors { get; set; }
        public virtual ICollection<LjvPedidoVendedor> LjvPedidoVendedors { get; set; }
        public virtual ICollection<LjvVendedorHorario> LjvVendedorHorarios { get; set; }
        public virtual ICollection<LjvVendedorLoja> LjvVendedorLojas { get; set; }
        public virtual ICollection<LjvVendedor> InverseIdSupervisorNavigation { get; set; }
    }
}
