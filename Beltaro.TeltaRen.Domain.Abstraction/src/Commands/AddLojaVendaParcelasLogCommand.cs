/*
 * Pairs before and after values. Each field ending in Novo mirrors the field with the same stem
 * and type, such as Valor and ValorNovo or ParcelasCartao and ParcelasCartaoNovo. Nothing here
 * compares or fills the pairs.
 */
using Beltaro.TeltaRen.Entity;
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddLojaVendaParcelasLogCommand
    {
        public int Id { get; set; }
        public string CodigoFilial { get; set; }
        public string LancamentoCaixa { get; set; }
        public string Terminal { get; set; }
        public string Parcela { get; set; }
        public string Ticket { get; set; }
        /// <summary>
        /// DataVenda and DataLog are non-nullable, so an omitted date reads as DateTime.MinValue.
        /// </summary>
        public DateTime DataVenda { get; set; }
        public DateTime DataLog { get; set; }
        public string Tipo { get; set; }
        public string Usuario { get; set; }
        public string MotivoAlteracao { get; set; }
        public string CodigoAdministradora { get; set; }
        public string TipoPgto { get; set; }
        public decimal? Valor { get; set; }
        public string NumeroTitulo { get; set; }
        public string NumeroAprovacaoCartao { get; set; }
        public int? ParcelasCartao { get; set; }
        public decimal? ValorCancelado { get; set; }
        public string CodigoAdministradoraNovo { get; set; }
        public string TipoPgtoNovo { get; set; }
        public decimal? ValorNovo { get; set; }
        public string NumeroTituloNovo { get; set; }
        public string NumeroAprovacaoCartaoNovo { get; set; }
        public int? ParcelasCartaoNovo { get; set; }
        public decimal? ValorCanceladoNovo { get; set; }
        public long? IdAtendimentoPgto { get; set; }
        /// <summary>
        /// This is an int? while IdAtendimentoPgto above is a long?, so a value above int.MaxValue
        /// fits only in the first.
        /// </summary>
        public int? IdAtendimentoPgtoAlteracao { get; set; }
        public DateTime? Vencimento { get; set; }
    }
}
