/*
 * Records one loyalty points entry for a loyalty customer in a program, with its type, movement
 * and posting dates, and two point figures. Optional ids tie the entry to a store, seller, sale,
 * partner, partner transfer or gift redemption, each paired with a nullable navigation. An entry
 * can point to an original entry, and the Inverse collection holds the other side of that
 * self-reference. Two subtraction collections pair entries that earned points with entries that
 * consumed them.
 */
using System;
using System.Collections.Generic;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmFidLancamento
    {
        public CrmFidLancamento()
        {
            // These two collections hold the same type, CrmFidLancamentoSubtraco, seen from its
            // two separate references: one where this entry supplied points and one where it took
            // them away.
            CrmFidLancamentoSubtracoIdFidLancamentoPontoNavigations = new HashSet<CrmFidLancamentoSubtraco>();
            CrmFidLancamentoSubtracoIdFidLancamentoSubtracaoNavigations = new HashSet<CrmFidLancamentoSubtraco>();
            // This is the other side of IdFidLancamentoOriginal: it holds entries that name this
            // one as their original.
            InverseIdFidLancamentoOriginalNavigation = new HashSet<CrmFidLancamento>();
        }

        public int IdBeltaro { get; set; }
        public int IdFidLancamento { get; set; }
        /// <summary>
        /// Nullable, so most entries can stand alone; when set, it points to another
        /// CrmFidLancamento through IdFidLancamentoOriginalNavigation.
        /// </summary>
        public int? IdFidLancamentoOriginal { get; set; }
        public int IdClienteFidelidade { get; set; }
        public int IdFidPrograma { get; set; }
        public int IdTipoLancamento { get; set; }
        public int? IdLoja { get; set; }
        public int? IdParceiroPrograma { get; set; }
        public int? IdTransferenciaParaParceiro { get; set; }
        public int? IdTransferenciaDeParceiro { get; set; }
        public int? IdVendedor { get; set; }
        public int? IdAtendimentoCarga { get; set; }
        public int? IdPedidoResgateBrinde { get; set; }
        /// <summary>
        /// The rede, loja and vendedor codes are optional strings kept next to the numeric IdLoja
        /// and IdVendedor, and this class does not check that they agree.
        /// </summary>
        public string? CodigoRede { get; set; }
        public string? CodigoLoja { get; set; }
        public string? CodigoVendedor { get; set; }
        public string? Terminal { get; set; }
        public string? Ticket { get; set; }
        public decimal? ValorPagoTicket { get; set; }
        public DateTime DataMovimento { get; set; }
        public DateTime DataLancamento { get; set; }
        /// <summary>
        /// PontosNoLancamento and PontosAtualizados are separate stored ints, and this class does
        /// not derive one from the other.
        /// </summary>
        public int PontosNoLancamento { get; set; }
        public int PontosAtualizados { get; set; }
        public string? NumeroTransacaoParceiro { get; set; }
        public string? DescricaoTransacaoParceiro { get; set; }
        /// <summary>
        /// Required but starts as null because of null!, so it must be set before the entry is
        /// used.
        /// </summary>
        public string Observacao { get; set; } = null!;

        public virtual CrmCargaLojaVendum? IdAtendimentoCargaNavigation { get; set; }
        public virtual CrmFidCliente IdClienteFidelidadeNavigation { get; set; } = null!;
        public virtual CrmFidLancamento? IdFidLancamentoOriginalNavigation { get; set; }
        public virtual CrmFidPrograma IdFidProgramaNavigation { get; set; } = null!;
        public virtual LjvLoja? IdLojaNavigation { get; set; }
        public virtual CrmFidParceiroPrograma? IdParceiroProgramaNavigation { get; set; }
        public virtual CrmFidPedidoResgateBrinde? IdPedidoResgateBrindeNavigation { get; set; }
        public virtual CrmFidTipoLancamento IdTipoLancamentoNavigation { get; set; } = null!;
        public virtual CrmFidTransferenciaPontosDeParceiro? IdTransferenciaDeParceiroNavigation { get; set; }
        public virtual CrmFidTransferenciaPontosParaParceiro? IdTransferenciaParaParceiroNavigation { get; set; }
        public virtual LjvVendedor? IdVendedorNavigation { get; set; }
        public virtual ICollection<CrmFidLancamentoSubtraco> CrmFidLancamentoSubtracoIdFidLancamentoPontoNavigations { get; set; } = null!;
        public virtual ICollection<CrmFidLancamentoSubtraco> CrmFidLancamentoSubtracoIdFidLancamentoSubtracaoNavigations { get; set; } = null!;
        public virtual ICollection<CrmFidLancamento> InverseIdFidLancamentoOriginalNavigation { get; set; } = null!;
    }
}
