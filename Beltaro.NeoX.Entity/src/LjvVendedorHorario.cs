/*
 * Plain data holder for one schedule entry, with scalar columns and a virtual reference to an
 * LjvVendedor.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_VENDEDOR_HORARIO.
    /// </summary>
    public partial class LjvVendedorHorario
    {
        public int IdVendedorHorario { get; set; }
        /// <summary>
        /// DiaTrabalho is nullable, but the two times are not, so they read DateTime.MinValue until
        /// set.
        /// </summary>
        public int? DiaTrabalho { get; set; }
        public DateTime HoraFim { get; set; }
        public DateTime HoraInicio { get; set; }
        public int IdBeltaro { get; set; }
        public int IdVendedor { get; set; }

        public virtual LjvVendedor IdVendedorNavigation { get; set; }
    }
}
