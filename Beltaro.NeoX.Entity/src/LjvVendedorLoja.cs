/*
 * Holds one link between an LjvVendedor and an LjvLoja, carrying dates, role flags and commission
 * figures as settable properties with no logic of their own.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_VENDEDOR_LOJA.
    /// </summary>
    public partial class LjvVendedorLoja
    {
        public int IdVendedorLoja { get; set; }
        public DateTime DataAtivacao { get; set; }
        /// <summary>
        /// Only the deactivation date is nullable; DataAtivacao is a value type and reads
        /// DateTime.MinValue on a new instance.
        /// </summary>
        public DateTime? DataDesativacao { get; set; }
        public string DescCargo { get; set; }
        public int IdBeltaro { get; set; }
        public int IdLoja { get; set; }
        public int IdVendedor { get; set; }
        public bool IndicaAcessoGerencial { get; set; }
        public bool IndicaGerente { get; set; }
        public bool IndicaOperadorCaixa { get; set; }
        public decimal? PesoMetaVenda { get; set; }
        public decimal PorcentagemComissao { get; set; }

        /// <summary>
        /// These navigations are independent auto-properties: assigning one does not update IdLoja
        /// or IdVendedor within this class.
        /// </summary>
        public virtual LjvLoja IdLojaNavigation { get; set; }
        public virtual LjvVendedor IdVendedorNavigation { get; set; }
    }
}
