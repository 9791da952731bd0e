/*
 * Models a nested query answer whose records sit at query.data.lnfNotaFiscalEntrada.items, so a
 * reader walks four levels and must allow for null at each one. Each Item holds header scalars,
 * single related objects typed as TbcPfj, TbcTransportadora, TbcFilial and others, and four child
 * lists. Those related types come from outside this class, either through the imported Common
 * namespace or from elsewhere. Several header fields are non-nullable value types, so they read as
 * zero or false when unset.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using System;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries
{
    public class LnfNotaFiscalEntradaRequestQuery
    {
        /// <summary>
        /// query is null until set, so items can be reached only through a null-conditional chain
        /// such as query?.data?.lnfNotaFiscalEntrada?.items.
        /// </summary>
        public Rootobject query { get; set; }
        public class Rootobject
        {
            public Data data { get; set; }
        }

        public class Data
        {
            public LnfNotaFiscalEntrada lnfNotaFiscalEntrada { get; set; }
        }

        public class LnfNotaFiscalEntrada
        {
            public List<Item> items { get; set; }
        }

        public class Item
        {
            /// <summary>
            /// IdBeltaro is an int while IdNotaFiscalEntrada is a long, so assigning the second to
            /// the first needs a range check.
            /// </summary>
            public int IdBeltaro { get; set; }
            public long IdNotaFiscalEntrada { get; set; }
            /// <summary>
            /// IdDocumentoTipo, LxIndicadorPresenca, LxModalidadeFrete and LxStatusIntegracaoFiscal
            /// are non-nullable, so each reads as 0 when unset.
            /// </summary>
            public short IdDocumentoTipo { get; set; }
            public int IdFilialPfj { get; set; }
            public int? IdOperacaoFinalidade { get; set; }
            public string NaturezaOperacao { get; set; }
            /// <summary>
            /// The four IdPfj ids are int?, and each pairs with one of the four TbcPfj objects
            /// below; this class does not keep an id and its object in step.
            /// </summary>
            public int? IdPfjEmissor { get; set; }
            public int? IdPfjDestinatario { get; set; }
            public int? IdPfjSacado { get; set; }
            public int? IdPfjAOrdem { get; set; }
            public int? IdDocSerie { get; set; }
            public int? NrAvisoRecebto { get; set; }
            public short? LxOrigemNf { get; set; }
            public string NfSerie { get; set; }
            /// <summary>
            /// NfNumero is a long?, while NfSerie and NfDanfeChave are strings.
            /// </summary>
            public long? NfNumero { get; set; }
            public string NfDanfeChave { get; set; }
            public long? ExIdMidNf { get; set; }
            public int? IdModeloFiscal { get; set; }
            public int? IdCondicaoPagamento { get; set; }
            public short? LxFinalidadeEmissaoNf { get; set; }
            public short LxIndicadorPresenca { get; set; }
            /// <summary>
            /// LxModalidadeFrete is a byte, so it can only hold values from 0 to 255.
            /// </summary>
            public byte LxModalidadeFrete { get; set; }
            public DateTime? DataFiscal { get; set; }
            public DateTime? DataEmissao { get; set; }
            public DateTime? DataEntradaSaida { get; set; }
            /// <summary>
            /// The amounts are separate decimal? values. ValorTotalNf is not checked against the
            /// freight, insurance, discount or surcharge amounts.
            /// </summary>
            public decimal? ValorTotalNf { get; set; }
            public decimal? ValorFrete { get; set; }
            public decimal? ValorSeguro { get; set; }
            public decimal? ValorDespesa { get; set; }
            public decimal? ValorDescontoItem { get; set; }
            public decimal? ValorDescontoNf { get; set; }
            public decimal? ValorAcrescimoItem { get; set; }
            public decimal? ValorAcrescimoNf { get; set; }
            public decimal? ValorImpostoAgregado { get; set; }
            public string ObsNotaFiscal { get; set; }
            public string ObsSistema { get; set; }
            /// <summary>
            /// The Indica flags are plain bool, so an unset flag reads as false rather than
            /// unknown.
            /// </summary>
            public bool IndicaNfPropria { get; set; }
            public string CnpjEmissor { get; set; }
            public string CnpjDestinatario { get; set; }
            public byte? LxStatusRecebimento { get; set; }
            public short? LxStatusNfe { get; set; }
            public string EcfModelo { get; set; }
            public int? EcfNrOrdem { get; set; }
            public int? EcfNrCoo { get; set; }
            public string EcfChaveNfeLoja { get; set; }
            public int? IdTransportadora { get; set; }
            public int? IdRedespacho { get; set; }
            public bool IndicaNfIntegrada { get; set; }
            public int? ExIdLoja { get; set; }
            public DateTime? DataHoraAutorizacaoNfe { get; set; }
            public short LxStatusIntegracaoFiscal { get; set; }
            public bool IndicaNfImportacao { get; set; }
            public string MotivoCancelamento { get; set; }
            public DateTime? DataHoraCancelamento { get; set; }
            public string ProtocoloAutorizacao { get; set; }
            public string ProtocoloCancelamento { get; set; }
            public bool IndicaCertificadoA3 { get; set; }
            public string VersaoNfeImportacao { get; set; }
            public short? LxIndicadorFormaPgto { get; set; }
            public bool IndicaNfGera { get; set; }
            public int? IdIntermediadorTransacao { get; set; }
            public short? LxIndicadorIntermediador { get; set; }
            public string ObsNotaFiscalFisco { get; set; }
            /// <summary>
            /// Company code, recipient state registration and document header as the Dome profile
            /// reads them.
            /// </summary>
            public string LxCodigoEmpresa { get; set; }
            public string LxInscEstadualEntr { get; set; }
            /// <summary>
            /// This property shares its type's name, which C# allows; the member is resolved from
            /// context.
            /// </summary>
            public LnfEntradaNotasFiscais LnfEntradaNotasFiscais { get; set; }

            public LnfCondicaoPagamento LnfCondicaoPagamento { get; set; }
            public TbcFilial TbcFilialPfj { get; set; }
            public TbcIntermediadorTransacao TbcIntermediadorTransacao { get; set; }
            public LcfModeloFiscal LcfModeloFiscal { get; set; }
            public LcfOperacaoFinalidade LcfOperacaoFinalidade { get; set; }
            /// <summary>
            /// Four properties share the TbcPfj type, so each role is told apart only by its
            /// property name.
            /// </summary>
            public TbcPfj TbcPfjAOrdem { get; set; }
            public TbcPfj TbcPfjDestinatario { get; set; }
            public TbcPfj TbcPfjEmissor { get; set; }
            public TbcPfj TbcPfjSacado { get; set; }
            /// <summary>
            /// TbcRedespacho and TbcTransportadora are both TbcTransportadora and correspond to
            /// IdRedespacho and IdTransportadora.
            /// </summary>
            public TbcTransportadora TbcRedespacho { get; set; }
            public TbcTransportadora TbcTransportadora { get; set; }

            /// <summary>
            /// The four child lists are null until assigned, so check each one before enumerating.
            /// </summary>
            public List<LnfNotaFiscalCc> LnfNotaFiscalCcs { get; set; }
            public List<LnfNotaFiscalCupomReferenciado> LnfNotaFiscalCupomReferenciados { get; set; }
            public List<LnfNotaFiscalItemEntrada> LnfNotaFiscalItemEntradas { get; set; }
            public List<LnfNotaFiscalPagamento> LnfNotaFiscalPagamentos { get; set; }
        }
    }
}
