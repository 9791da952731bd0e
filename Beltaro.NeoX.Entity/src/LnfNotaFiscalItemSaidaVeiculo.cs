/*
 * Holds optional detail for one LnfNotaFiscalItemSaida. The item reaches it through its single
 * LnfNotaFiscalItemSaidaVeiculo reference, and it points back through
 * IdNotaFiscalItemSaidaNavigation. The columns match LnfNotaFiscalItemEntradaVeiculo one for one.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ITEM_SAIDA_VEICULO.
    /// </summary>
    public partial class LnfNotaFiscalItemSaidaVeiculo
    {
        /// <summary>
        /// A non-nullable long of the same type as the item's own id, so the row always carries an
        /// item key value, which is 0 if never assigned.
        /// </summary>
        public long IdNotaFiscalItemSaida { get; set; }
        /// <summary>
        /// Most columns here are strings, so their content is neither checked nor parsed in this
        /// class. Apart from the keys, only CapacidadeLotacao, PesoBrutoTon and PesoLiquidoTon are
        /// numeric.
        /// </summary>
        public string AnoFabricacao { get; set; }
        public string AnoModelo { get; set; }
        public int? CapacidadeLotacao { get; set; }
        public string CapacidadeTracao { get; set; }
        public string Chassi { get; set; }
        public string Cilindradas { get; set; }
        public string CodCorDenatran { get; set; }
        public string CodMarcaModelo { get; set; }
        public string CondicaoChassi { get; set; }
        public string CondicaoVeiculo { get; set; }
        public string Cor { get; set; }
        public string DescCor { get; set; }
        public string DistanciaEixos { get; set; }
        public string EspecieVeiculo { get; set; }
        public int IdBeltaro { get; set; }
        public string NumeroMotor { get; set; }
        public string NumeroSerieChassi { get; set; }
        /// <summary>
        /// Nullable decimals, so an unset weight stays null instead of 0.
        /// </summary>
        public decimal? PesoBrutoTon { get; set; }
        public decimal? PesoLiquidoTon { get; set; }
        public string Potencia { get; set; }
        public string TipoCombustivel { get; set; }
        public string TipoOperacao { get; set; }
        public string TipoPintura { get; set; }
        public string TipoRestricao { get; set; }
        public string TipoVeiculo { get; set; }

        public virtual LnfNotaFiscalItemSaida IdNotaFiscalItemSaidaNavigation { get; set; }
    }
}
