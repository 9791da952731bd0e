/*
 * Links a CPF block to one loaded store sale and records when the link was registered.
 */
using System;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmFidCpfBloqueioVendum
    {
        public int IdBeltaro { get; set; }
        public int IdFidCpfBloqueioVenda { get; set; }
        public int IdFidCpfBloqueio { get; set; }
        /// <summary>
        /// Refers to CrmCargaLojaVendum through its IdAtendimentoCarga, which shows up in that
        /// class's CrmFidCpfBloqueioVenda collection.
        /// </summary>
        public int IdAtendimentoCarga { get; set; }
        public DateTime DataCadastro { get; set; }

        public virtual CrmCargaLojaVendum IdAtendimentoCargaNavigation { get; set; } = null!;
        public virtual CrmFidCpfBloqueio IdFidCpfBloqueioNavigation { get; set; } = null!;
    }
}
