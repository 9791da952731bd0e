using System;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Maps an old Guid salesperson-link key to its new long key.
    /// </summary>
    public class LjvAtendimentoVendedorGuid
    {
        #region Campos
        public long ValorNovo { get; set; }
        public Guid ValorAntigo { get; set; }
        #endregion

        
    }
}
