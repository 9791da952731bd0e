/*
 * Holds the invoice block of a StkRomaneio: emission date, number, series, access key, nature of
 * operation, freight, volumes, vehicle, dispatch places and money totals. The optional ids pair
 * with references to a payment condition, a CRM party, a transaction intermediary, a party, a
 * carrier, and an entry or exit invoice. IdUfEmbarque and ExIdMvdDocumentoSerieFilial have no
 * reference property here.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ROMANEIO_NF.
    /// </summary>
    public partial class StkRomaneioNf
    {
        /// <summary>
        /// Required long romaneio id that goes with the StkRomaneio reference below.
        /// </summary>
        public long IdStkRomaneio { get; set; }
        public DateTime? DataEmissao { get; set; }
        public string EspecieVolumes { get; set; }
        public int? ExIdMvdDocumentoSerieFilial { get; set; }
        /// <summary>
        /// The two nullable Ex ids sit beside the LnfNotaFiscalEntrada and LnfNotaFiscalSaida
        /// references. As far as the types go, either, both or neither may be set.
        /// </summary>
        public long? ExIdNotaFiscalEntrada { get; set; }
        public long? ExIdNotaFiscalSaida { get; set; }
        public int? IdCondicaoPagamento { get; set; }
        public long? IdCrmPfj { get; set; }
        public int? IdIntermediadorTransacao { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdPfj { get; set; }
        public int? IdTransportadora { get; set; }
        public int? IdUfEmbarque { get; set; }
        /// <summary>
        /// Both flags start false. IndicaConsumoFinal is also a column on StkRomaneioItem, and
        /// nothing here keeps the two equal.
        /// </summary>
        public bool IndicaConsumoFinal { get; set; }
        public bool IndicaEmissaoAgrupada { get; set; }
        public string LocalDespacho { get; set; }
        public string LocalEmbarque { get; set; }
        public short? LxIndicadorIntermediador { get; set; }
        /// <summary>
        /// LxIndicadorPresenca is a required byte that starts at 0; the other Lx codes are
        /// nullable.
        /// </summary>
        public byte LxIndicadorPresenca { get; set; }
        public byte? LxModalidadeFrete { get; set; }
        public short? LxStatusNfe { get; set; }
        public byte? LxTipoEmissao { get; set; }
        public string MarcaVolumes { get; set; }
        public string NaturezaOperacao { get; set; }
        public string NfDanfeChave { get; set; }
        /// <summary>
        /// NfNumero is a long and NfSerie is a string, so the two are compared as different types.
        /// </summary>
        public long? NfNumero { get; set; }
        public string NfSerie { get; set; }
        public string NrAvisoRecebto { get; set; }
        public string NumeroVolumes { get; set; }
        public string ObsNotaFiscal { get; set; }
        public string PlacaVeiculo { get; set; }
        /// <summary>
        /// QtdeVolumes is a decimal and NumeroVolumes is a string; both may be set at once.
        /// </summary>
        public decimal? QtdeVolumes { get; set; }
        public string UfPlacaVeiculo { get; set; }
        /// <summary>
        /// All five money amounts are nullable, and null differs from zero, so sums need an
        /// explicit default such as ?? 0.
        /// </summary>
        public decimal? ValorAcrescimoNf { get; set; }
        public decimal? ValorDescontoNf { get; set; }
        public decimal? ValorDespesa { get; set; }
        public decimal? ValorFrete { get; set; }
        public decimal? ValorSeguro { get; set; }

        public virtual LnfCondicaoPagamento LnfCondicaoPagamento { get; set; }
        public virtual CrmPfj CrmPfj { get; set; }
        public virtual TbcIntermediadorTransacao TbcIntermediadorTransacao { get; set; }
        public virtual TbcPfj TbcPfj { get; set; }
        public virtual StkRomaneio StkRomaneio { get; set; }
        public virtual TbcTransportadora TbcTransportadora { get; set; }
        public virtual LnfNotaFiscalEntrada LnfNotaFiscalEntrada { get; set; }
        public virtual LnfNotaFiscalSaida LnfNotaFiscalSaida { get; set; }
    }
}
