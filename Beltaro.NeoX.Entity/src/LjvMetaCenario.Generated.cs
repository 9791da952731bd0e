/*
 * Holds one scenario, optionally tied to a TbcGrupoEconomico through IdMelravia. It has optional
 * description, notes and registration date, a principal flag and a one-byte status. Its
 * LjvMetaPeriodo and LjvComissaoPeriodoDetalhe rows are listed in collections the constructor
 * creates empty.
 */
namespace Beltaro.NeoX.Entity
{
    using System;
    using System.Collections.Generic;

    public partial class LjvMetaCenario
    {
        public LjvMetaCenario()
        {
            LjvComissaoPeriodoDetalhes = new HashSet<LjvComissaoPeriodoDetalhe>();
            LjvMetaPeriodos = new HashSet<LjvMetaPeriodo>();
        }

        public int IdBeltaro { get; set; }

        public int? IdMelravia { get; set; }

        public int IdMetaCenario { get; set; }

        public string? DescCenario { get; set; }

        public string? ObsCenario { get; set; }

        public DateTime? DataCadastro { get; set; }

        /// <summary>
        /// A plain bool; nothing here stops several scenarios from all having it set to true.
        /// </summary>
        public bool IndicaPrincipal { get; set; }

        public byte LxStatusCenario { get; set; }

        public virtual TbcGrupoEconomico? IdMelraviaNavigation { get; set; }

        public virtual ICollection<LjvComissaoPeriodoDetalhe> LjvComissaoPeriodoDetalhes { get; set; }

        public virtual ICollection<LjvMetaPeriodo> LjvMetaPeriodos { get; set; }
    }
}
