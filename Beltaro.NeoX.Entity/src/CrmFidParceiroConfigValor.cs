/*
 * Holds the value of one loyalty configuration key for one partner program, together with the log
 * of its changes.
 */
using System.Collections.Generic;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmFidParceiroConfigValor
    {
        public CrmFidParceiroConfigValor()
        {
            CrmFidParceiroConfigValorLogs = new HashSet<CrmFidParceiroConfigValorLog>();
        }

        public int IdBeltaro { get; set; }
        /// <summary>
        /// IdParceiroPrograma and IdFidConfig together name the partner program and the
        /// configuration key that this value belongs to.
        /// </summary>
        public int IdParceiroPrograma { get; set; }
        public int IdFidConfig { get; set; }
        /// <summary>
        /// Stored as a string whatever the configuration type, so callers must convert it
        /// themselves.
        /// </summary>
        public string ValorConfig { get; set; } = null!;

        public virtual CrmFidConfig IdFidConfigNavigation { get; set; } = null!;
        public virtual CrmFidParceiroPrograma IdParceiroProgramaNavigation { get; set; } = null!;
        public virtual ICollection<CrmFidParceiroConfigValorLog> CrmFidParceiroConfigValorLogs { get; set; } = null!;
    }
}
