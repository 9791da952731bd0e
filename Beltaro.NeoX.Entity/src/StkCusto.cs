/*
 * Records cost and balance figures for one SKU at one filial. It can chain to an earlier StkCusto
 * through IdStkRomaneioCustoAnterior. The constructor starts all four collections empty, so rows
 * that refer to this cost can be added at once.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_CUSTO.
    /// </summary>
    public partial class StkCusto
    {
        public StkCusto()
        {
            LjvAtendimentoItems = new HashSet<LjvAtendimentoItem>();
            // Holds the StkCusto rows whose IdStkRomaneioCustoAnteriorNavigation refers to this
            // one. It is the other side of the self-reference.
            InverseIdStkRomaneioCustoAnteriorNavigation = new HashSet<StkCusto>();
            StkRomaneioItems = new HashSet<StkRomaneioItem>();
            StkSaldoSkus = new HashSet<StkSaldoSku>();
        }

        public int IdStkCusto { get; set; }
        /// <summary>
        /// All cost and balance values are nullable decimals. C# lifted arithmetic turns any sum
        /// with a null into null, so 10m + null gives null, not 10.
        /// </summary>
        public decimal? CustoGerencial { get; set; }
        public decimal? CustoMedio { get; set; }
        public decimal? CustoUltimaEntrada { get; set; }
        public DateTime? DataCusto { get; set; }
        public int IdFilialPfj { get; set; }
        public int IdBeltaro { get; set; }
        public int IdSku { get; set; }
        /// <summary>
        /// This is an int? whose matching navigation property is a StkCusto, not a StkRomaneio. A
        /// null value leaves the cost with no earlier one.
        /// </summary>
        public int? IdStkRomaneioCustoAnterior { get; set; }
        public byte? LxOcorrenciaCusto { get; set; }
        public decimal? QtdeSaldo { get; set; }
        public decimal? ValorSaldo { get; set; }

        public virtual TbcFilial IdFilialPfjNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuNavigation { get; set; }
        public virtual StkCusto IdStkRomaneioCustoAnteriorNavigation { get; set; }

        public virtual ICollection<LjvAtendimentoItem> LjvAtendimentoItems { get; set; }
        public virtual ICollection<StkCusto> InverseIdStkRomaneioCustoAnteriorNavigation { get; set; }
        public virtual ICollection<StkRomaneioItem> StkRomaneioItems { get; set; }
        public virtual ICollection<StkSaldoSku> StkSaldoSkus { get; set; }
    }
}
