/*
 * Holds one return reason with a short key, a required code and description, an AprovacaoGerente
 * flag and an inactive flag. It lists the CrmCargaLojaVendum and LjvAtendimento rows linked to it
 * and its LjvMotivoDevolucaoBandeira links, all created empty by the constructor.
 */
namespace Beltaro.NeoX.Entity
{
    using System.Collections.Generic;

    public partial class LjvMotivoDevolucao
    {
        public LjvMotivoDevolucao()
        {
            CrmCargaLojaVenda = new HashSet<CrmCargaLojaVendum>();
            LjvAtendimentos = new HashSet<LjvAtendimento>();
            LjvMotivoDevolucaoBandeiras = new HashSet<LjvMotivoDevolucaoBandeira>();
        }

        public int IdBeltaro { get; set; }

        public short IdMotivoDevolucao { get; set; }

        /// <summary>
        /// CodMotivoDevolucao is a required string kept beside the numeric key, and nothing here
        /// makes it unique.
        /// </summary>
        public string CodMotivoDevolucao { get; set; } = null!;

        public string DescMotivoDevolucao { get; set; } = null!;

        public bool AprovacaoGerente { get; set; }

        public bool Inativo { get; set; }

        public virtual ICollection<CrmCargaLojaVendum> CrmCargaLojaVenda { get; set; }

        public virtual ICollection<LjvAtendimento> LjvAtendimentos { get; set; }

        public virtual ICollection<LjvMotivoDevolucaoBandeira> LjvMotivoDevolucaoBandeiras { get; set; }
    }
}
