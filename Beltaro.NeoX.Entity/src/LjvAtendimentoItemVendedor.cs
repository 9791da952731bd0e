/*
 * A link row that joins one order item to one seller through two long keys and exposes both linked
 * objects.
 */
namespace Beltaro.NeoX.Entity
{
    public class LjvAtendimentoItemVendedor
    {
        #region Campos
        public int IdBeltaro { get; set; }
        public long IdAtendimentoItem { get; set; }
        public long IdAtendimentoVendedor { get; set; }

        #endregion

        public virtual LjvAtendimentoItem LjvAtendimentoItem { get; set; }
        public virtual LjvAtendimentoVendedor LjvAtendimentoVendedor { get; set; }
    }
}
