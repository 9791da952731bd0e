/*
 * Links a calendar event to a start date id and an end date id.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class CrmDatasEventoCalendario
    {
        public int IdBeltaro { get; set; }
        public int IdCrmDatasEventoCalendario { get; set; }
        public int IdCrmEventoCalendario { get; set; }
        /// <summary>
        /// IdDataInicial and IdDataFinal are plain ints with no navigation property declared in
        /// this class.
        /// </summary>
        public int IdDataInicial { get; set; }
        public int IdDataFinal { get; set; }

        public virtual CrmEventoCalendario IdCrmEventoCalendarioNavigation { get; set; } = null!;
    }
}
