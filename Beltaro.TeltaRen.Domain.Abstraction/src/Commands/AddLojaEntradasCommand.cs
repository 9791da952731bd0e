/*
 * Describes a goods receipt at a store: document, origin and status fields, plus product lines
 * that each give a barcode, price, quantity and order references.
 */
using System;
using System.Collections.Generic;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddLojaEntradasCommand
    {
        public string CodigoTabPreco { get; set; } = null!;
        public string FilialOrigem { get; set; } = null!;
        public string NumeroNfTransferencia { get; set; } = null!;
        public string RomaneioNfSaida { get; set; } = null!;
        public string CnpjFornecedor { get; set; } = null!;
        public string Responsavel { get; set; } = null!;
        public DateTime Emissao { get; set; }
        public DateTime DataSaida { get; set; }
        public bool EntradaConferida { get; set; }
        /// <summary>
        /// QtdeTotal and ValorTotal are nullable and are not derived from the product lines here,
        /// so a caller that needs them must fill them to match the lines.
        /// </summary>
        public int? QtdeTotal { get; set; }
        public decimal? ValorTotal { get; set; }
        public string Obs { get; set; } = null!;
        public byte? EntradaEncerrada { get; set; }
        public string NfEntrada { get; set; } = null!;
        public string NomeClifor { get; set; } = null!;
        public string SerieNfEntrada { get; set; } = null!;
        public bool EntradaCancelada { get; set; }
        public byte? LxStatusEntrada { get; set; }
        public DateTime? DataEntradaConferida { get; set; }
        public string ChaveNfe { get; set; } = null!;
        public byte? EspecieSerie { get; set; }
        public int IdOperacaoFinalidade { get; set; }
        public string RomaneioProduto { get; set; } = string.Empty;
        public string Filial { get; set; } = string.Empty;
        /// <summary>
        /// The constructor runs after this initializer and replaces the List, so a new command
        /// holds an empty HashSet. Its lines compare by reference and have no guaranteed order.
        /// </summary>
        public virtual ICollection<LojaEntradasProdutoCommand> LojaEntradasProduto { get; set; } = new List<LojaEntradasProdutoCommand>();

        public AddLojaEntradasCommand()
        {
            LojaEntradasProduto = new HashSet<LojaEntradasProdutoCommand>();
        }
    }

    public class LojaEntradasProdutoCommand
    {
        public string CodigoBarra { get; set; } = string.Empty;
        public decimal Preco { get; set; }
        public int QtdeItem { get; set; }
        public string PedidoCompra { get; set; } = null!;
        public string Pedido { get; set; } = null!;
    }
}
