/*
 * Holds one discount reason with a short key, a description and an inactive flag. It lists the
 * LjvAtendimentoDesconto rows linked to it and its LjvMotivoDescontoBandeira links.
 */
namespace Beltaro.NeoX.Entity
{
    using System.Collections.Generic;

    public partial class LjvMotivoDesconto
    {
        /// <summary>
        /// Discount reason; IdMelraviaFiltro may tie it to a single economic group.
        /// </summary>
        public LjvMotivoDesconto()
        {
            // Both collections start empty so callers can add to them at once, and adding an item
            // equal to one already present is ignored.
            LjvAtendimentoDescontos = new HashSet<LjvAtendimentoDesconto>();
            LjvMotivoDescontoBandeiras = new HashSet<LjvMotivoDescontoBandeira>();
        }

        public int IdBeltaro { get; set; }

        public short IdMotivoDesconto { get; set; }

        public string DescMotivoDesconto { get; set; } = null!;

        public bool Inativo { get; set; }

        /// <summary>
        /// IdMelraviaFiltro and its navigation are both nullable, so readers must handle a reason
        /// that carries no group at all.
        /// </summary>
        public int? IdMelraviaFiltro { get; set; }

        public virtual TbcGrupoEconomico? IdMelraviaFiltroNavigation { get; set; }

        public virtual ICollection<LjvAtendimentoDesconto> LjvAtendimentoDescontos { get; set; }

        public virtual ICollection<LjvMotivoDescontoBandeira> LjvMotivoDescontoBandeiras { get; set; }
    }
}
