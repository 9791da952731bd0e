/*
 * Holds one row of ids and a consent value with no navigation properties, so each linked row must
 * be looked up by its id.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_CLIENTE_FINALIDADE.
    /// </summary>
    public partial class LjvClienteFinalidade
    {
        /// <summary>
        /// Consentido is a nullable int rather than a bool, so it can hold null or any integer.
        /// </summary>
        public int? Consentido { get; set; }
        public DateTime? DataParaTransferencia { get; set; }
        public int? ExIdPfjAdm { get; set; }
        public int? ExIdPfjOpe { get; set; }
        public int IdBandeiraRede { get; set; }
        public int? IdClienteFinalidade { get; set; }
        public long? IdCrmPfj { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdReshopFinalidade { get; set; }
    }
}
