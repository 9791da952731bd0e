/*
 * Links one LjvVendedor to one LjvMetaValor with a decimal PorcParticipacao. The row is keyed by
 * the long IdMetaVendedor, while both foreign keys are int.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class LjvMetaVendedor
    {
        public int IdBeltaro { get; set; }

        public int IdMetaValor { get; set; }

        public int IdVendedor { get; set; }

        /// <summary>
        /// Nothing here makes the shares of one LjvMetaValor add up to any total.
        /// </summary>
        public decimal PorcParticipacao { get; set; }

        public long IdMetaVendedor { get; set; }

        public virtual LjvMetaValor IdMetaValorNavigation { get; set; } = null!;

        public virtual LjvVendedor IdVendedorNavigation { get; set; } = null!;
    }
}
