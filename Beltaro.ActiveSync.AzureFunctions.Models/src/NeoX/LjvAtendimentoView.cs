/*
 * Full view of a sale: identifiers, number, dates, subtotal discounts and surcharges, totals,
 * cancellation data and customer document. Type, status and fiscal kind come as DicionarioDominio
 * values, and customer, store, branch, operation, price table, cancellation reason, fiscal printer
 * operation, cash control and intermediary come as nested views. Items, payments, fiscal
 * documents, sellers, loyalty entries and printer documents are lists. Summary totals such as
 * commission, quantities, freight, IPI and exchange values follow at the end.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.DicionarioDominio;
using System;
using System.Collections.Generic;

#nullable disable

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvAtendimentoView
    {
        /// <summary>
        /// IdBeltaro and IdMelravia are separate int ids and are both carried on every sale.
        /// </summary>
        public int IdBeltaro { get; set; }
        public int IdMelravia { get; set; }
        public string IdIntegracaoReshop { get; set; }
        public long IdAtendimento { get; set; }
        public string NumeroAtendimento { get; set; }
        /// <summary>
        /// Non-nullable, unlike the optional times below: an unset date reads DateTime.MinValue.
        /// </summary>
        public DateTime DataAtendimento { get; set; }
        public DateTime? DataHoraCancelamento { get; set; }
        public decimal? ValorDescontoSubtotal { get; set; }
        public decimal? ValorAcrescimoSubtotal { get; set; }
        public decimal? QtdeMercadoriaServico { get; set; }
        public decimal? ValorMercadoriaServico { get; set; }
        public decimal? ValorTotal { get; set; }
        public decimal? ValorCupomFiscal { get; set; }
        /// <summary>
        /// Two separate cancellation flags, set independently of DataHoraCancelamento.
        /// </summary>
        public bool AtendimentoCancelado { get; set; }
        public bool AtendimentoCanceladoEcf { get; set; }
        public DateTime? HoraFim { get; set; }
        public DateTime? HoraInicio { get; set; }
        public string CpfCnpj { get; set; }
        public decimal? ValorCancelado { get; set; }
        public decimal? Desconto { get; set; }

        public LxTipoAtendimento LxTipoAtendimento { get; set; }
        public LxStatusAtendimento LxStatusAtendimento { get; set; }
        public LxTipoFiscal LxTipoFiscal { get; set; }
        public CrmPfjView CrmPfj { get; set; }
        public LjvLojaView LjvLoja { get; set; }
        public TbcFilialView TbcFilial { get; set; }
        public LjvOperacaoVendaView LjvOperacaoVenda { get; set; }
        public PrdTabelaPrecoView PrdTabelaPreco { get; set; }

        public LjvMotivoCancelamentoView LjvMotivoCancelamento { get; set; }
        public LjvEcfOperacaoView LjvEcfOperacao { get; set; }
        public LjvCaixaCtrlView LjvCaixaCtrl { get; set; }
        public TbcIntermediadorTransacaoView TbcIntermediadorTransacao { get; set; }
        /// <summary>
        /// None of these lists is initialized here; each stays null until filled.
        /// </summary>
        public List<LjvAtendimentoItemView> LjvAtendimentoItems { get; set; }
        public List<LjvAtendimentoPgtoView> LjvAtendimentoPgtos { get; set; }
        public List<LjvAtendimentoDocFiscalView> LjvAtendimentoDocFiscais { get; set; }
        public List<LjvAtendimentoVendedorView> LjvAtendimentoVendedores { get; set; }
        public List<LjvAtendimentoFidelidadeView> LjvAtendimentoFidelidades { get; set; }
        /// <summary>
        /// A list of the same LjvEcfOperacaoView type that LjvEcfOperacao holds singly above.
        /// </summary>
        public List<LjvEcfOperacaoView> LjvDocFiscalEcf { get; set; }
        public decimal? Comissao { get; set; }
        /// <summary>
        /// Quantity totals are nullable ints, while the monetary totals are nullable decimals.
        /// </summary>
        public int? QtdeTotal { get; set; }
        public int? QtdeTrocaTotal { get; set; }
        public decimal? TotalVenda { get; set; }
        public int? TotalQtdeCancelada { get; set; }
        public decimal? ValorFrete { get; set; }
        public decimal? ValorIpi { get; set; }
        public decimal? ValorTroca { get; set; }
        public decimal? ValorVendaProd { get; set; }
    }
}
