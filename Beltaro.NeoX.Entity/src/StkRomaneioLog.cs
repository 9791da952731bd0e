/*
 * Stores one text entry against a StkRomaneio, with a required timestamp and user id and a user
 * name string. IdStkRomaneio is nullable, so an entry can exist without a romaneio.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ROMANEIO_LOG.
    /// </summary>
    public partial class StkRomaneioLog
    {
        public int IdStkRomaneioLog { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so it holds DateTime.MinValue until it is set.
        /// </summary>
        public DateTime DataHora { get; set; }
        public string Descricao { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdStkRomaneio { get; set; }
        public long IdUsuario { get; set; }
        public string NomeUsuario { get; set; }

        public virtual StkRomaneio IdStkRomaneioNavigation { get; set; }
    }
}
