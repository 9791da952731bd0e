/*
 * Maps one adjustment-integration header and is the parent of StkRomaneioAjusteIntegracaoItem rows
 * through StkRomaneioAjusteIntegracaoItems. The header is tied to a TbcFilial through IdFilialPfj
 * and to a LjvLoja through IdLoja. A row can point at another row of the same class through
 * IdRomaneioAjusteIntegracaoErro, and InverseIdRomaneioAjusteIntegracaoErroNavigation lists the
 * rows that point back at it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ROMANEIO_AJUSTE_INTEGRACAO.
    /// </summary>
    public partial class StkRomaneioAjusteIntegracao
    {
        /// <summary>
        /// Both collections start as empty HashSets, so items and inverse rows can be added to a
        /// new header before it is saved, without a null check.
        /// </summary>
        public StkRomaneioAjusteIntegracao()
        {
            StkRomaneioAjusteIntegracaoItems = new HashSet<StkRomaneioAjusteIntegracaoItem>();
            InverseIdRomaneioAjusteIntegracaoErroNavigation = new HashSet<StkRomaneioAjusteIntegracao>();
        }

        public int IdRomaneioAjusteIntegracao { get; set; }
        /// <summary>
        /// Both timestamps are nullable and stay null until set.
        /// </summary>
        public DateTime? DataHoraInclusao { get; set; }
        public DateTime? DataHoraProcessado { get; set; }
        public int IdFilialPfj { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        public int IdLoja { get; set; }
        /// <summary>
        /// Optional self-reference that pairs with IdRomaneioAjusteIntegracaoErroNavigation; null
        /// means this row points at no other header.
        /// </summary>
        public int? IdRomaneioAjusteIntegracaoErro { get; set; }
        public byte? LxStatusAjusteIntegracao { get; set; }
        public int? OrigemRegistro { get; set; }
        public int? SessionIdEnsemble { get; set; }

        public virtual TbcFilial IdFilialPfjNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }
        public virtual StkRomaneioAjusteIntegracao IdRomaneioAjusteIntegracaoErroNavigation { get; set; }

        public virtual ICollection<StkRomaneioAjusteIntegracaoItem> StkRomaneioAjusteIntegracaoItems { get; set; }
        /// <summary>
        /// Inverse of the self-reference: it holds the headers whose IdRomaneioAjusteIntegracaoErro
        /// names this one.
        /// </summary>
        public virtual ICollection<StkRomaneioAjusteIntegracao> InverseIdRomaneioAjusteIntegracaoErroNavigation { get; set; }
    }
}
