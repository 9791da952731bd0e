/*
 * Records a block on a CPF inside one loyalty program, with start and registration dates, an
 * active flag and a type code. It holds the block's reason entries and the sales tied to the
 * block.
 */
using System;
using System.Collections.Generic;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmFidCpfBloqueio
    {
        public CrmFidCpfBloqueio()
        {
            CrmFidCpfBloqueioMotivos = new HashSet<CrmFidCpfBloqueioMotivo>();
            CrmFidCpfBloqueioVenda = new HashSet<CrmFidCpfBloqueioVendum>();
        }

        public int IdBeltaro { get; set; }
        public int IdFidCpfBloqueio { get; set; }
        public int IdFidPrograma { get; set; }
        public string Cpf { get; set; } = null!;
        public DateTime DataInicioBloqueio { get; set; }
        public string? NomePessoa { get; set; }
        /// <summary>
        /// The active flag is stored apart from the dates, so a block keeps its DataInicioBloqueio
        /// after it is turned off.
        /// </summary>
        public bool IndicaBloqueioAtivo { get; set; }
        /// <summary>
        /// The same byte code also appears on each CrmFidCpfBloqueioMotivo, so the block and its
        /// reasons can carry different values.
        /// </summary>
        public byte LxTipoBloqueio { get; set; }
        public DateTime DataCadastro { get; set; }

        public virtual CrmFidPrograma IdFidProgramaNavigation { get; set; } = null!;
        public virtual ICollection<CrmFidCpfBloqueioMotivo> CrmFidCpfBloqueioMotivos { get; set; } = null!;
        public virtual ICollection<CrmFidCpfBloqueioVendum> CrmFidCpfBloqueioVenda { get; set; } = null!;
    }
}
