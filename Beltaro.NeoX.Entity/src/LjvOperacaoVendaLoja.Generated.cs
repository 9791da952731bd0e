namespace Beltaro.NeoX.Entity
{
    public partial class LjvOperacaoVendaLoja
    {
        /// <summary>
        /// Per-store override of an operation's discounts. IdLoja is nullable, so the row can apply
        /// at group level through IdMelravia.
        /// </summary>
        public int IdBeltaro { get; set; }

        public int IdMelravia { get; set; }

        public int IdOperacaoVendaLoja { get; set; }

        public int IdOperacaoVenda { get; set; }

        public int? IdLoja { get; set; }

        /// <summary>
        /// These fields have the same names as the columns on LjvOperacaoVenda, set here per store.
        /// </summary>
        public decimal? DescontoOperacao { get; set; }

        public decimal? LimiteDesconto { get; set; }

        public decimal? LimiteDescontoGerente { get; set; }

        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; } = null!;

        public virtual LjvLoja? IdLojaNavigation { get; set; }

        public virtual LjvOperacaoVenda IdOperacaoVendaNavigation { get; set; } = null!;
    }
}
