/*
 * Links one LjvOperacaoVenda to one LjvCondicaoPagamento with an inactive flag and an optional
 * DescontoFormaPgto. Because DescontoFormaPgto is a nullable decimal, null can be told apart from
 * 0.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class LjvOperacaoVendaCondPgto
    {
        public int IdBeltaro { get; set; }

        public int IdLjvOperacaoVendaCondPgto { get; set; }

        public int IdOperacaoVenda { get; set; }

        public int IdCondicaoPagamento { get; set; }

        public bool Inativo { get; set; }

        public decimal? DescontoFormaPgto { get; set; }

        public virtual LjvCondicaoPagamento IdCondicaoPagamentoNavigation { get; set; } = null!;

        public virtual LjvOperacaoVenda IdOperacaoVendaNavigation { get; set; } = null!;
    }
}
