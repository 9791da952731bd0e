/*
 * Header of a store transit query: the document moving goods between an origin and a destination
 * branch. It carries NF transfer and entry references, conferral and closure status, and totals
 * for quantity and value, both overall and not yet conferred. Its products are nested below it,
 * each with its own barcodes.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class LojaConsultaTransitoQueryResult
    {
        public string RomaneioProduto { get; set; }
        public string Filial { get; set; }
        public string FilialCNPJ { get; set; }
        public string CodigoTabPreco { get; set; }
        public string TipoEntradaSaida { get; set; }
        public string FilialOrigem { get; set; }
        public string FilialOrigemlCNPJ { get; set; }
        public string NumeroNfTransferencia { get; set; }
        public string RomaneioNfSaida { get; set; }
        public string Fornecedor { get; set; }
        public string Responsavel { get; set; }
        /// <summary>
        /// Emissao is non-nullable and reads DateTime.MinValue when unset, while DataSaida and the
        /// other dates stay null when absent.
        /// </summary>
        public DateTime Emissao { get; set; }
        public DateTime? DataSaida { get; set; }
        public string DescTipoEntradaSaida { get; set; }
        public bool EntradaConferida { get; set; }
        public bool EntradaSemProdutos { get; set; }
        /// <summary>
        /// QtdeTotal and ValorTotal sit beside QtdeNaoConferida and ValorNaoConferido; nothing here
        /// derives one from the other or from the product lines.
        /// </summary>
        public int? QtdeTotal { get; set; }
        public decimal? ValorTotal { get; set; }
        public decimal? FatorPreco { get; set; }
        public DateTime? DataParaTransferencia { get; set; }
        public string StatusTransito { get; set; }
        public int? QtdeNaoConferida { get; set; }
        public decimal? ValorNaoConferido { get; set; }
        public int? EntradaPor { get; set; }
        public string CgcFornecedor { get; set; }
        /// <summary>
        /// PedidoStatusLoja and EntradaEncerrada are nullable shorts, not bools, so they may hold
        /// more than two states or null.
        /// </summary>
        public short? PedidoStatusLoja { get; set; }
        public DateTime? DataBaixaPedido { get; set; }
        public short? EntradaEncerrada { get; set; }
        public bool EntradaFiscalGerada { get; set; }
        public string NfEntrada { get; set; }
        public string NomeClifor { get; set; }
        public string SerieNfEntrada { get; set; }
        public string MovNfSaida { get; set; }
        public string MovSerieNf { get; set; }
        public string MovFilial { get; set; }
        public bool EntradaCancelada { get; set; }
        public DateTime? DataEntradaConferida { get; set; }
        public string ChaveNfe { get; set; }
        public int? EspecieSerie { get; set; }
        /// <summary>
        /// No initializer, so the product list is null until filled.
        /// </summary>
        public List<LojaConsultaTransitoProdutosQueryResult> LojaConsultaTransitoProdutos { get; set; }
    }
}
