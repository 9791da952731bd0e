/*
 * Holds one pairing of a Guid ValorAntigo with a long ValorNovo.
 */
namespace Beltaro.NeoX.Entity
{
    using System;

    public partial class LjvPedidoEntregaGuid
    {
        public long ValorNovo { get; set; }

        public Guid ValorAntigo { get; set; }
    }
}
