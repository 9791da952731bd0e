/*
 * Defines a loyalty configuration key, with a type code, a description and a note. Partner-program
 * values and program values both point to it through the two collections.
 */
using System.Collections.Generic;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmFidConfig
    {
        public CrmFidConfig()
        {
            CrmFidParceiroConfigValors = new HashSet<CrmFidParceiroConfigValor>();
            CrmFidProgramaConfigValors = new HashSet<CrmFidProgramaConfigValor>();
        }

        public int IdBeltaro { get; set; }
        public int IdFidConfig { get; set; }
        /// <summary>
        /// A byte code for the kind of configuration; its values are not defined in this class.
        /// </summary>
        public byte LxFidTipoConfig { get; set; }
        public string DescConfig { get; set; } = null!;
        public string? Observacao { get; set; }

        public virtual ICollection<CrmFidParceiroConfigValor> CrmFidParceiroConfigValors { get; set; } = null!;
        public virtual ICollection<CrmFidProgramaConfigValor> CrmFidProgramaConfigValors { get; set; } = null!;
    }
}
