/*
 * Holds an ICMS ST and FCP ST balance kept per branch, fiscal item, supplier and note number and
 * series. It records original and remaining quantity with total, unit and base values. It can name
 * one inbound item directly and further items through entry link rows. Movement rows and
 * integration records refer to it, and the constructor starts all three collections empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ST_SALDO.
    /// </summary>
    public partial class LnfNotaFiscalStSaldo
    {
        public LnfNotaFiscalStSaldo()
        {
            LnfNotaFiscalStMovs = new HashSet<LnfNotaFiscalStMov>();
            // The entry link rows give a second path to inbound items, beside the single
            // IdNotaFiscalItemEntrada column.
            LnfNotaFiscalStSaldoEntrada = new HashSet<LnfNotaFiscalStSaldoEntrada>();
            LnfNotaFiscalStSaldoIntegracaos = new HashSet<LnfNotaFiscalStSaldoIntegracao>();
        }

        public int IdNotaFiscalStSaldo { get; set; }
        public decimal? AliquotaFcpSt { get; set; }
        public decimal? AliquotaSt { get; set; }
        public string CodFornecedor { get; set; }
        public string CodItemFiscal { get; set; }
        public DateTime? DataEntrada { get; set; }
        public int? ExIdSku { get; set; }
        public int? IdFilialPfj { get; set; }
        public int? IdItemFiscal { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdNotaFiscalItemEntrada { get; set; }
        public bool IndicaEntradaManual { get; set; }
        public byte? LxOrigemEntrada { get; set; }
        public byte? LxTipoMetodo { get; set; }
        /// <summary>
        /// NfNumero is a required long, unlike the nullable NfNumero on outbound notes, so a
        /// balance always has a number, even if 0 by default.
        /// </summary>
        public long NfNumero { get; set; }
        public string NfSerie { get; set; }
        /// <summary>
        /// QtdeOriginal and QtdeSaldo are both stored; this class does not derive one from the
        /// other.
        /// </summary>
        public decimal? QtdeOriginal { get; set; }
        public decimal? QtdeSaldo { get; set; }
        public decimal? ValorBcFcpSt { get; set; }
        public decimal? ValorBcIcmsSt { get; set; }
        public decimal? ValorBcUnitariaFcpSt { get; set; }
        public decimal? ValorBcUnitariaIcmsSt { get; set; }
        public decimal? ValorFcpSt { get; set; }
        public decimal? ValorIcmsSt { get; set; }
        /// <summary>
        /// ValorUnIcmsSubstituto is the only non-nullable money value here, so it reads 0 rather
        /// than null until set.
        /// </summary>
        public decimal ValorUnIcmsSubstituto { get; set; }
        public decimal? ValorUnitarioFcpSt { get; set; }
        public decimal? ValorUnitarioIcmsSt { get; set; }

        public virtual TbcFilial IdFilialPfjNavigation { get; set; }
        public virtual PrdItemFiscal IdItemFiscalNavigation { get; set; }
        public virtual LnfNotaFiscalItemEntrada IdNotaFiscalItemEntradaNavigation { get; set; }

        public virtual ICollection<LnfNotaFiscalStMov> LnfNotaFiscalStMovs { get; set; }
        public virtual ICollection<LnfNotaFiscalStSaldoEntrada> LnfNotaFiscalStSaldoEntrada { get; set; }
        public virtual ICollection<LnfNotaFiscalStSaldoIntegracao> LnfNotaFiscalStSaldoIntegracaos { get; set; }
    }
}
