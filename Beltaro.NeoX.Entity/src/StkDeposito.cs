/*
 * Describes a deposit of one filial, optionally tied to a LjvLoja. It holds an inactive flag, a
 * negative-balance flag, two control settings and four coordinate labels. The constructor starts
 * all eight collections empty, so related rows can be added to a new instance directly.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_DEPOSITO.
    /// </summary>
    public partial class StkDeposito
    {
        public StkDeposito()
        {
            StkSaldoLoteExterno = new HashSet<StkSaldoLoteExterno>();
            LjvAtendimentoItems = new HashSet<LjvAtendimentoItem>();
            LjvLojas = new HashSet<LjvLoja>();
            StkLocalizacaos = new HashSet<StkLocalizacao>();
            StkRomaneioAjustes = new HashSet<StkRomaneioAjuste>();
            // StkRomaneioItem rows are held in two separate collections. The first holds items
            // linked to this deposit as the deposit, and the second holds items linked to it as
            // the destination.
            StkRomaneioItemStkDepositos = new HashSet<StkRomaneioItem>();
            StkRomaneioItemStkDepositoDestinos = new HashSet<StkRomaneioItem>();
            StkSaldoSkus = new HashSet<StkSaldoSku>();
        }

        public int IdStkDeposito { get; set; }
        public string CodDeposito { get; set; }
        /// <summary>
        /// CtrlStkLocalizacao and CtrlStkLote are nullable ints rather than bools. Code reading
        /// them must handle null as well as any integer value.
        /// </summary>
        public int? CtrlStkLocalizacao { get; set; }
        public int? CtrlStkLote { get; set; }
        public string DescCoordenadaA { get; set; }
        public string DescCoordenadaB { get; set; }
        public string DescCoordenadaC { get; set; }
        public string DescCoordenadaD { get; set; }
        public string DescDeposito { get; set; }
        public int IdFilialPfj { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdLoja { get; set; }
        /// <summary>
        /// Both flags are non-nullable bools, so a new instance starts with false for each.
        /// </summary>
        public bool Inativo { get; set; }
        public bool PermiteSaldoNegativo { get; set; }

        /// <summary>
        /// The filial reference is named TbcFilialPfj and does not follow the Id...Navigation
        /// naming used by IdLojaNavigation.
        /// </summary>
        public virtual TbcFilial TbcFilialPfj { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }

        public virtual ICollection<StkSaldoLoteExterno> StkSaldoLoteExterno { get; set; }
        public virtual ICollection<LjvAtendimentoItem> LjvAtendimentoItems { get; set; }
        public virtual ICollection<LjvLoja> LjvLojas { get; set; }
        public virtual ICollection<StkLocalizacao> StkLocalizacaos { get; set; }
        public virtual ICollection<StkRomaneioAjuste> StkRomaneioAjustes { get; set; }
        public virtual ICollection<StkRomaneioItem> StkRomaneioItemStkDepositos { get; set; }
        public virtual ICollection<StkRomaneioItem> StkRomaneioItemStkDepositoDestinos { get; set; }
        public virtual ICollection<StkSaldoSku> StkSaldoSkus { get; set; }
    }
}
