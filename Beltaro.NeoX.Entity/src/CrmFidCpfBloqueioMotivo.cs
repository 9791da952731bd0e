/*
 * Holds one reason entry on a CPF block, with a type code, dates, an auto-block flag and an
 * optional unblock reason.
 */
using System;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmFidCpfBloqueioMotivo
    {
        public int IdBeltaro { get; set; }
        public int IdFidCpfBloqueioMotivo { get; set; }
        public int IdFidCpfBloqueio { get; set; }
        /// <summary>
        /// Null while no unblock reason is assigned; it pairs with the nullable
        /// IdFidCpfDesbloqueioMotivoNavigation.
        /// </summary>
        public int? IdFidCpfDesbloqueioMotivo { get; set; }
        public byte LxTipoBloqueio { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime DataAlteracao { get; set; }
        public bool IndicaPermiteBloqueioAutomatico { get; set; }

        public virtual CrmFidCpfBloqueio IdFidCpfBloqueioNavigation { get; set; } = null!;
        public virtual CrmFidCpfDesbloqueioMotivo? IdFidCpfDesbloqueioMotivoNavigation { get; set; }
    }
}
