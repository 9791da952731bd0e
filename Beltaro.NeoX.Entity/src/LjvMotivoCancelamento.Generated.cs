/*
 * Holds one cancellation reason with a short key, a description, an item-level flag and an
 * inactive flag. It lists the LjvAtendimento and LjvAtendimentoItem rows linked to it and its
 * LjvMotivoCancelamentoBandeira links, and the constructor creates each collection empty.
 */
namespace Beltaro.NeoX.Entity
{
    using System.Collections.Generic;

    public partial class LjvMotivoCancelamento
    {
        public LjvMotivoCancelamento()
        {
            LjvAtendimentoItems = new HashSet<LjvAtendimentoItem>();
            LjvAtendimentos = new HashSet<LjvAtendimento>();
            LjvMotivoCancelamentoBandeiras = new HashSet<LjvMotivoCancelamentoBandeira>();
        }

        public int IdBeltaro { get; set; }

        /// <summary>
        /// A short key holds -32768 to 32767, and LjvMotivoCancelamentoBandeira stores it as short
        /// too.
        /// </summary>
        public short IdMotivoCancelamento { get; set; }

        public string DescMotivoCancelamento { get; set; } = null!;

        public bool IndicaCancelamentoItem { get; set; }

        public bool Inativo { get; set; }

        public virtual ICollection<LjvAtendimentoItem> LjvAtendimentoItems { get; set; }

        public virtual ICollection<LjvAtendimento> LjvAtendimentos { get; set; }

        public virtual ICollection<LjvMotivoCancelamentoBandeira> LjvMotivoCancelamentoBandeiras { get; set; }
    }
}
