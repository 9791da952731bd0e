/*
 * Pairs a Guid (ValorAntigo) with a long (ValorNovo) and has no logic or relationships.
 */
using System;

namespace Beltaro.NeoX.Entity
{
    public class LjvCaixaRecebimentoGuid
    {
        #region Campos
        public long ValorNovo { get; set; }
        public Guid ValorAntigo { get; set; }
        #endregion

        
    }
}
