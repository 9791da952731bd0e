/*
 * Describes a location inside an optional StkDeposito, given by four coordinate strings. A
 * location can nest under another StkLocalizacao through IdStkLocalizacaoSuperior. The constructor
 * starts all five collections empty, including the inverse list of child locations.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_LOCALIZACAO.
    /// </summary>
    public partial class StkLocalizacao
    {
        public StkLocalizacao()
        {
            StkColetaItemDetalhes = new HashSet<StkColetaItemDetalhe>();
            // Holds the locations whose IdStkLocalizacaoSuperiorNavigation points to this one,
            // that is, its direct children.
            InverseIdStkLocalizacaoSuperiorNavigation = new HashSet<StkLocalizacao>();
            StkRomaneioAjusteDetalhes = new HashSet<StkRomaneioAjusteDetalhe>();
            StkRomaneioDetalhes = new HashSet<StkRomaneioDetalhe>();
            StkSaldoDetalhes = new HashSet<StkSaldoDetalhe>();
        }

        public int IdStkLocalizacao { get; set; }
        public string CoordenadaA { get; set; }
        public string CoordenadaB { get; set; }
        public string CoordenadaC { get; set; }
        public string CoordenadaD { get; set; }
        public string DescLocalizacao { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdStkDeposito { get; set; }
        /// <summary>
        /// Nullable, so a location with no parent has null here.
        /// </summary>
        public int? IdStkLocalizacaoSuperior { get; set; }
        /// <summary>
        /// This is an int? rather than a bool, so null and any integer are possible values.
        /// </summary>
        public int? LocalizacaoMovel { get; set; }
        /// <summary>
        /// Stored as a string, so ordering by it compares text: "10" sorts before "9".
        /// </summary>
        public string SequenciaDeSeparacao { get; set; }

        public virtual StkDeposito IdStkDepositoNavigation { get; set; }
        public virtual StkLocalizacao IdStkLocalizacaoSuperiorNavigation { get; set; }

        public virtual ICollection<StkColetaItemDetalhe> StkColetaItemDetalhes { get; set; }
        public virtual ICollection<StkLocalizacao> InverseIdStkLocalizacaoSuperiorNavigation { get; set; }
        public virtual ICollection<StkRomaneioAjusteDetalhe> StkRomaneioAjusteDetalhes { get; set; }
        public virtual ICollection<StkRomaneioDetalhe> StkRomaneioDetalhes { get; set; }
        public virtual ICollection<StkSaldoDetalhe> StkSaldoDetalhes { get; set; }
    }
}
