/*
 * Holds one order for store IdLoja and a TbcGrupoEconomico. It has optional customer, branch and
 * price table links, quantity and value totals, byte status and type codes, update flags and
 * dates. The constructor fills each of the seven collections with an empty HashSet and leaves the
 * single navigations unset.
 */
namespace Beltaro.NeoX.Entity
{
    using System;
    using System.Collections.Generic;

    public partial class LjvPedido
    {
        /// <summary>
        /// The constructor leaves IdCrmPfjNavigation null because IdCrmPfj is
        /// nullable.
        /// </summary>
        public LjvPedido()
        {
            LjvPedidoAcaoPromocaos = new HashSet<LjvPedidoAcaoPromocao>();
            LjvPedidoEntregaLista = new HashSet<LjvPedidoEntregaListum>();
            LjvPedidoEntregas = new HashSet<LjvPedidoEntrega>();
            LjvPedidoItems = new HashSet<LjvPedidoItem>();
            LjvPedidoPgtos = new HashSet<LjvPedidoPgto>();
            LjvPedidoVendedors = new HashSet<LjvPedidoVendedor>();
            // Because of this, a fresh order carries no customer object until one is assigned.
            IdCrmPfjNavigation = null;
            LjvAtendimentoItems = new HashSet<LjvAtendimentoItem>();
        }

        public int IdBeltaro { get; set; }

        public int IdMelravia { get; set; }

        public long IdPedido { get; set; }

        public int IdLoja { get; set; }

        public int? IdFilialPfj { get; set; }

        /// <summary>
        /// CodLoja is a nullable string kept beside the required int IdLoja, and nothing in this
        /// class keeps the two in step.
        /// </summary>
        public string? CodLoja { get; set; }

        public long? IdCrmPfj { get; set; }

        /// <summary>
        /// NomeClienteVarejo, CpfCnpj and DocCliente are free strings that nothing here keeps in
        /// step with the customer linked through IdCrmPfj.
        /// </summary>
        public string? NomeClienteVarejo { get; set; }

        public string? NumeroPedido { get; set; }

        public string? CpfCnpj { get; set; }

        public DateTime DataPedido { get; set; }

        public decimal QtdeLiquidaTotal { get; set; }

        public decimal QtdeEntregarTotal { get; set; }

        /// <summary>
        /// The three value totals are nullable and are not derived from one another here. Lifted
        /// decimal arithmetic gives null if any operand is null, so 100.00m - null is null.
        /// </summary>
        public decimal? ValorTotalBruto { get; set; }

        public decimal? ValorDesconto { get; set; }

        public decimal? ValorTotalLiquido { get; set; }

        public string? DocCliente { get; set; }

        /// <summary>
        /// Both are short? to match the short keys of LjvMotivoCancelamento and LjvMotivoDesconto,
        /// but no navigation to those reasons is declared here.
        /// </summary>
        public short? IdMotivoCancelamento { get; set; }

        public short? IdMotivoDesconto { get; set; }

        public bool? AtualizadoPdv { get; set; }

        public bool? AtualizadoOms { get; set; }

        public string? ChannelId { get; set; }

        public byte? LxTipoPedido { get; set; }

        /// <summary>
        /// LxStatusPedido is the only required byte code, so a new order holds 0 here until a
        /// status is set. Each byte code ranges from 0 to 255.
        /// </summary>
        public byte LxStatusPedido { get; set; }

        public byte? LxPedidoOrigem { get; set; }

        public int? LxTipoEntrega { get; set; }

        public DateTime? DataRequisicaoPdv { get; set; }

        public int? IdTerminal { get; set; }

        public DateTime? DataAtualizacaoStatus { get; set; }

        /// <summary>
        /// Unlike the other foreign keys, this name does not start with Id; it pairs with
        /// PrdTabelaPrecoIdTabPrecoNavigation.
        /// </summary>
        public int? PrdTabelaPrecoIdTabPreco { get; set; }

        public bool? IndicaPronto { get; set; }

        public bool? IndicaEncerrado { get; set; }

        public string? CnpjIntermediador { get; set; }

        public bool? AtualizadoCancelamentoOms { get; set; }

        public virtual CrmPfj? IdCrmPfjNavigation { get; set; }

        public virtual TbcFilial? IdFilialPfjNavigation { get; set; }

        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; } = null!;

        public virtual LjvLoja IdLojaNavigation { get; set; } = null!;

        public virtual PrdTabelaPreco? PrdTabelaPrecoIdTabPrecoNavigation { get; set; }

        /// <summary>
        /// A single optional reference rather than a collection, so the constructor does not create
        /// it.
        /// </summary>
        public virtual LjvPedidoListum? LjvPedidoListum { get; set; }

        public virtual ICollection<LjvPedidoItem> LjvPedidoItems { get; set; }

        public virtual ICollection<LjvPedidoPgto> LjvPedidoPgtos { get; set; }

        public virtual ICollection<LjvPedidoEntrega> LjvPedidoEntregas { get; set; }

        public virtual ICollection<LjvPedidoAcaoPromocao> LjvPedidoAcaoPromocaos { get; set; }

        public virtual ICollection<LjvPedidoEntregaListum> LjvPedidoEntregaLista { get; set; }

        public virtual ICollection<LjvPedidoVendedor> LjvPedidoVendedors { get; set; }

        public virtual ICollection<LjvAtendimentoItem> LjvAtendimentoItems { get; set; }
    }
}
