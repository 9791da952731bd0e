/*
 * Records an earlier value of a partner-program configuration entry and when it changed.
 */
using System;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmFidParceiroConfigValorLog
    {
        public int IdBeltaro { get; set; }
        public int IdParceiroPrograma { get; set; }
        public int IdFidConfig { get; set; }
        public DateTime DataAlteracao { get; set; }
        public string? ValorConfig { get; set; }

        /// <summary>
        /// Points to CrmFidParceiroConfigValor, whose two id properties match the
        /// IdParceiroPrograma and IdFidConfig held here.
        /// </summary>
        public virtual CrmFidParceiroConfigValor Id { get; set; } = null!;
    }
}
