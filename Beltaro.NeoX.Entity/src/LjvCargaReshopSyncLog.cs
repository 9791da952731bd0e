/*
 * A log row for one load under a group and optional brand. It records its id, type, status,
 * message and time, all of them optional apart from the keys.
 */
using System;

namespace Beltaro.NeoX.Entity
{
    public class LjvCargaReshopSyncLog
    {
        #region Campos
        public int IdBeltaro { get; set; }
        public int IdMelravia { get; set; }
        public long IdCargaReshopSyncLog { get; set; }
        public int? IdBandeiraRede { get; set; }
        public string CargaId { get; set; }
        public string CargaType { get; set; }
        /// <summary>
        /// Status is a nullable int with no lookup here, so its meaning comes only from the code
        /// that writes it.
        /// </summary>
        public int? CargaStatus { get; set; }
        public string CargaMessage { get; set; }
        public DateTime? CargaDataHora { get; set; }
        #endregion

        
    }
}
