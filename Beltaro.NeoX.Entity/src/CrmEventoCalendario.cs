/*
 * Represents a named calendar event, which may be a single day, with a group description and its
 * date ranges.
 */
using System.Collections.Generic;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmEventoCalendario
    {
        /// <summary>
        /// Starts the date-range collection empty so ranges can be added straight away.
        /// </summary>
        public CrmEventoCalendario()
        {
            CrmDatasEventoCalendarios = new HashSet<CrmDatasEventoCalendario>();
        }

        public int IdBeltaro { get; set; }
        public int IdCrmEventoCalendario { get; set; }
        public string? DescEventoCalendario { get; set; }
        public bool IndicaDiaUnico { get; set; }
        public string? DescGrupoEvento { get; set; }

        public virtual ICollection<CrmDatasEventoCalendario> CrmDatasEventoCalendarios { get; set; } = null!;
    }
}
