/*
 * Records ValorDesconto and ValorAcrescimo amounts with an origin byte, an optional coupon,
 * Historico text and promotion ids. It holds optional references to an LjvAtendimento, one of its
 * items, one of its payments, an LjvMotivoDesconto and an approving LjvVendedor.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ATENDIMENTO_DESCONTO.
    /// </summary>
    public partial class LjvAtendimentoDesconto
    {
        public long IdAtendimentoDesconto { get; set; }
        public string CupomDesconto { get; set; }
        public string Historico { get; set; }
        /// <summary>
        /// The three parent ids are all nullable, and nothing in this class requires any particular
        /// one of them to be set.
        /// </summary>
        public long? IdAtendimento { get; set; }
        public long? IdAtendimentoItem { get; set; }
        public long? IdAtendimentoPgto { get; set; }
        public int IdBeltaro { get; set; }
        public short? IdMotivoDesconto { get; set; }
        public string IdPromoExterna { get; set; }
        public int? IdPromocao { get; set; }
        public int? IdVendedorAprovacao { get; set; }
        /// <summary>
        /// Non-nullable byte, 0 on a new instance; LjvAtendimentoDescontoConsolidadoStage holds the
        /// same value as byte?.
        /// </summary>
        public byte LxOrigemDesconto { get; set; }
        /// <summary>
        /// Both amounts are nullable, and a lifted sum across rows becomes null if any one is null,
        /// so coalesce with ?? 0 first.
        /// </summary>
        public decimal? ValorAcrescimo { get; set; }
        public decimal? ValorDesconto { get; set; }

        public virtual LjvAtendimento IdAtendimentoNavigation { get; set; }
        public virtual LjvAtendimentoItem IdAtendimentoItemNavigation { get; set; }
        public virtual LjvAtendimentoPgto IdAtendimentoPgtoNavigation { get; set; }
        public virtual LjvMotivoDesconto IdMotivoDescontoNavigation { get; set; }
        public virtual LjvVendedor IdVendedorAprovacaoNavigation { get; set; }
    }
}
