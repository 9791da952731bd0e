/*
 * Links an optional LjvAtendimento to an optional CrmCampanhaAcao. It carries a coupon code
 * string, an IdPromocao with no navigation, an offline flag and a nullable decimal count.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ATENDIMENTO_ACAO_PROMOCAO.
    /// </summary>
    public partial class LjvAtendimentoAcaoPromocao
    {
        public long IdAtendimentoAcaoPromocao { get; set; }
        public string CodigoCupom { get; set; }
        public int? IdAcaoCampanha { get; set; }
        /// <summary>
        /// long? here, while LjvAtendimento's own key is a non-nullable long.
        /// </summary>
        public long? IdAtendimento { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdPromocao { get; set; }
        public bool IndicaAtendimentoOffline { get; set; }
        /// <summary>
        /// Nullable, so null stays distinct from a count of 0.
        /// </summary>
        public decimal? QtdePincodes { get; set; }

        public virtual CrmCampanhaAcao IdAcaoCampanhaNavigation { get; set; }
        public virtual LjvAtendimento IdAtendimentoNavigation { get; set; }
    }
}
