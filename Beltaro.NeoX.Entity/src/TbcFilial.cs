/*
 * Maps a filial with a code, a name, group and rule-group links, and flags for store, hub and
 * accounting-head roles. It is the parent side of many fiscal, store, product, stock and access
 * tables. A filial can point at another filial through IdMatrizContabilPfj: TbcMatrizContabilPfj
 * is that head, and TbcMatrizContabilPfjs lists the filials that point at this one. StkRomaneio
 * shows up in two collections, StkRomaneioIdFilialPfjs and StkRomaneioIdFilialPfjDestinos, one for
 * each link column.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_FILIAL.
    /// </summary>
    public partial class TbcFilial
    {
        /// <summary>
        /// Creates 40 empty sets, one for each collection property below. A new collection property
        /// needs its own line here, or it starts null.
        /// </summary>
        public TbcFilial()
        {
            // MvdDocumentoSequencialGpecons holds MvdDocumentoSequencialMelravia rows. The
            // property name and the type name differ, and each must be used as it is spelled.
            MvdDocumentoSequencialGpecons = new HashSet<MvdDocumentoSequencialMelravia>();
            MvdDocumentoSerieFilials = new HashSet<MvdDocumentoSerieFilial>();
            CrmCargaLojaVenda = new HashSet<CrmCargaLojaVendum>();
            LcfImpostoRegraLocals = new HashSet<LcfImpostoRegraLocal>();
            LjvAtendimentos = new HashSet<LjvAtendimento>();
            LjvBlocoxCertificadoDigitals = new HashSet<LjvBlocoxCertificadoDigital>();
            LjvCtrls = new HashSet<LjvCtrl>();
            LjvEcfs = new HashSet<LjvEcf>();
            LjvLgpdAmbienteLojas = new HashSet<LjvLgpdAmbienteLoja>();
            LjvLgpdLogs = new HashSet<LjvLgpdLog>();
            LjvLojas = new HashSet<LjvLoja>();
            LjvLojaTransfFilials = new HashSet<LjvLojaTransfFilial>();
            LjvPedidos = new HashSet<LjvPedido>();
            LnfCondicaoPagamentoFiltros = new HashSet<LnfCondicaoPagamentoFiltro>();
            LnfManifestacaoDestinatarios = new HashSet<LnfManifestacaoDestinatario>();
            LnfNotaFiscalAutXmlFilials = new HashSet<LnfNotaFiscalAutXmlFilial>();
            LnfNotaFiscalEntrada = new HashSet<LnfNotaFiscalEntrada>();
            LnfNotaFiscalItemRateios = new HashSet<LnfNotaFiscalItemRateio>();
            LnfNotaFiscalRateios = new HashSet<LnfNotaFiscalRateio>();
            LnfNotaFiscalSaidas = new HashSet<LnfNotaFiscalSaida>();
            LnfNotaFiscalStSaldos = new HashSet<LnfNotaFiscalStSaldo>();
            PrdRemarcacaoFilials = new HashSet<PrdRemarcacaoFilial>();
            PrdRemarcacaos = new HashSet<PrdRemarcacao>();
            PrdSkuFilials = new HashSet<PrdSkuFilial>();
            PrdSkuLimiteDescontos = new HashSet<PrdSkuLimiteDesconto>();
            PrdSkuPrecoHistoricos = new HashSet<PrdSkuPrecoHistorico>();
            PrdSkuPrecos = new HashSet<PrdSkuPreco>();
            StkCustos = new HashSet<StkCusto>();
            StkDepositos = new HashSet<StkDeposito>();
            StkMovSkuIntegracaoLogs = new HashSet<StkMovSkuIntegracaoLog>();
            StkMovSkuIntegracaos = new HashSet<StkMovSkuIntegracao>();
            StkPafEcfEstoqueControles = new HashSet<StkPafEcfEstoqueControle>();
            // This is the inverse of StkRomaneioAjusteIntegracao.IdFilialPfjNavigation.
            StkRomaneioAjusteIntegracaos = new HashSet<StkRomaneioAjusteIntegracao>();
            // There are two StkRomaneio sets, one for each filial column of a romaneio. Adding a
            // romaneio to the wrong set links it through the wrong column.
            StkRomaneioIdFilialPfjs = new HashSet<StkRomaneio>();
            StkRomaneioIdFilialPfjDestinos = new HashSet<StkRomaneio>();
            TbcFilialIestUfs = new HashSet<TbcFilialIestUf>();
            // Holds the filials whose IdMatrizContabilPfj names this row; it is the inverse of
            // TbcMatrizContabilPfj.
            TbcMatrizContabilPfjs = new HashSet<TbcFilial>();
            TbcIntermediadorTransacaoFilials = new HashSet<TbcIntermediadorTransacaoFilial>();
            TcsPerfilFilials = new HashSet<TcsPerfilFilial>();
            TcsUsuarioFilials = new HashSet<TcsUsuarioFilial>();
        }

        /// <summary>
        /// The row id, which StkRomaneioAjusteIntegracao.IdFilialPfj uses to reach this row.
        /// </summary>
        public int IdFilialPfj { get; set; }
        public string CodigoFilial { get; set; }
        public int? IdAgrupadorRegraFilial { get; set; }
        public int? IdCentroResultado { get; set; }
        /// <summary>
        /// IdMelravia is required and sits beside TbcMelravia, which is typed TbcGrupoEconomico.
        /// IdBeltaro is a separate required int.
        /// </summary>
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// Optional head filial id; null means the row points at no head. IndicaMatrizContabil is a
        /// separate flag, and nothing here ties it to whether other filials point at this one.
        /// </summary>
        public int? IdMatrizContabilPfj { get; set; }
        /// <summary>
        /// The five bool flags start false on a new object.
        /// </summary>
        public bool Inativo { get; set; }
        public bool IndicaHubfiscal { get; set; }
        public bool IndicaHubfiscalAtualizado { get; set; }
        public bool IndicaLoja { get; set; }
        public bool IndicaMatrizContabil { get; set; }
        public string NomeFilial { get; set; }

        /// <summary>
        /// Four single references, each null until it is set or loaded.
        /// </summary>
        public virtual LcfAgrupadorRegra LcfAgrupadorRegraFilial { get; set; }
        public virtual TbcPfj TbcFilialPfj { get; set; }
        public virtual TbcGrupoEconomico TbcMelravia { get; set; }
        public virtual TbcFilial TbcMatrizContabilPfj { get; set; }

        /// <summary>
        /// The collections are virtual. Each holds only the rows that code put in or that the
        /// context loaded.
        /// </summary>
        public virtual ICollection<MvdDocumentoSequencialMelravia> MvdDocumentoSequencialGpecons { get; set; }
        public virtual ICollection<MvdDocumentoSerieFilial> MvdDocumentoSerieFilials { get; set; }
        public virtual ICollection<CrmCargaLojaVendum> CrmCargaLojaVenda { get; set; }
        public virtual ICollection<LcfImpostoRegraLocal> LcfImpostoRegraLocals { get; set; }
        public virtual ICollection<LjvAtendimento> LjvAtendimentos { get; set; }
        public virtual ICollection<LjvBlocoxCertificadoDigital> LjvBlocoxCertificadoDigitals { get; set; }
        public virtual ICollection<LjvCtrl> LjvCtrls { get; set; }
        public virtual ICollection<LjvEcf> LjvEcfs { get; set; }
        public virtual ICollection<LjvLgpdAmbienteLoja> LjvLgpdAmbienteLojas { get; set; }
        public virtual ICollection<LjvLgpdLog> LjvLgpdLogs { get; set; }
        /// <summary>
        /// LjvLojas also appears on TbcBandeiraRede, so a LjvLoja row relates both to a filial and
        /// to a bandeira.
        /// </summary>
        public virtual ICollection<LjvLoja> LjvLojas { get; set; }
        public virtual ICollection<LjvLojaTransfFilial> LjvLojaTransfFilials { get; set; }
        public virtual ICollection<LjvPedido> LjvPedidos { get; set; }
        public virtual ICollection<LnfCondicaoPagamentoFiltro> LnfCondicaoPagamentoFiltros { get; set; }
        public virtual ICollection<LnfManifestacaoDestinatario> LnfManifestacaoDestinatarios { get; set; }
        public virtual ICollection<LnfNotaFiscalAutXmlFilial> LnfNotaFiscalAutXmlFilials { get; set; }
        /// <summary>
        /// LnfNotaFiscalEntrada has no plural ending, unlike LnfNotaFiscalSaidas.
        /// </summary>
        public virtual ICollection<LnfNotaFiscalEntrada> LnfNotaFiscalEntrada { get; set; }
        public virtual ICollection<LnfNotaFiscalItemRateio> LnfNotaFiscalItemRateios { get; set; }
        public virtual ICollection<LnfNotaFiscalRateio> LnfNotaFiscalRateios { get; set; }
        public virtual ICollection<LnfNotaFiscalSaida> LnfNotaFiscalSaidas { get; set; }
        public virtual ICollection<LnfNotaFiscalStSaldo> LnfNotaFiscalStSaldos { get; set; }
        public virtual ICollection<PrdRemarcacaoFilial> PrdRemarcacaoFilials { get; set; }
        public virtual ICollection<PrdRemarcacao> PrdRemarcacaos { get; set; }
        public virtual ICollection<PrdSkuFilial> PrdSkuFilials { get; set; }
        public virtual ICollection<PrdSkuLimiteDesconto> PrdSkuLimiteDescontos { get; set; }
        public virtual ICollection<PrdSkuPrecoHistorico> PrdSkuPrecoHistoricos { get; set; }
        public virtual ICollection<PrdSkuPreco> PrdSkuPrecos { get; set; }
        public virtual ICollection<StkCusto> StkCustos { get; set; }
        public virtual ICollection<StkDeposito> StkDepositos { get; set; }
        public virtual ICollection<StkMovSkuIntegracaoLog> StkMovSkuIntegracaoLogs { get; set; }
        public virtual ICollection<StkMovSkuIntegracao> StkMovSkuIntegracaos { get; set; }
        public virtual ICollection<StkPafEcfEstoqueControle> StkPafEcfEstoqueControles { get; set; }
        public virtual ICollection<StkRomaneioAjusteIntegracao> StkRomaneioAjusteIntegracaos { get; set; }
        public virtual ICollection<StkRomaneio> StkRomaneioIdFilialPfjs { get; set; }
        public virtual ICollection<StkRomaneio> StkRomaneioIdFilialPfjDestinos { get; set; }
        public virtual ICollection<TbcFilialIestUf> TbcFilialIestUfs { get; set; }
        public virtual ICollection<TbcFilial> TbcMatrizContabilPfjs { get; set; }
        public virtual ICollection<TbcIntermediadorTransacaoFilial> TbcIntermediadorTransacaoFilials { get; set; }
        public virtual ICollection<TcsPerfilFilial> TcsPerfilFilials { get; set; }
        public virtual ICollection<TcsUsuarioFilial> TcsUsuarioFilials { get; set; }
    }
}
