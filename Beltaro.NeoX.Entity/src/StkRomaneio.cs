/*
 * Holds a row that many other types refer to. It carries type, status, filial, loja, operation and
 * price table ids, and can chain to an origin StkRomaneio through IdStkRomaneioOrigem. Related
 * rows come through 17 collections, all started empty by the constructor. Two single references,
 * StkRomaneioAjusteIdStkRomaneioNavigation and StkRomaneioNf, stay null until set. Several related
 * types appear in two collections because they refer here through two different ids.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ROMANEIO.
    /// </summary>
    public partial class StkRomaneio
    {
        /// <summary>
        /// If a collection property is added without a line here, it stays null on new instances,
        /// and calling Add on it would throw a NullReferenceException.
        /// </summary>
        public StkRomaneio()
        {
            LjvCtrls = new HashSet<LjvCtrl>();
            // LjvEventoRomaneio rows are split into two lists: those linked through the romaneio
            // id and those linked through the origin id. A row whose two ids both name this
            // romaneio belongs to both lists.
            LjvEventoRomaneioIdStkRomaneioNavigations = new HashSet<LjvEventoRomaneio>();
            LjvEventoRomaneioIdStkRomaneioOrigemNavigations = new HashSet<LjvEventoRomaneio>();
            LnfNotaFiscalSaidaRomaneios = new HashSet<LnfNotaFiscalSaidaRomaneio>();
            StkColeta = new HashSet<StkColetum>();
            StkInventarioSetors = new HashSet<StkInventarioSetor>();
            StkLojaSortimentoSkus = new HashSet<StkLojaSortimentoSku>();
            StkMovSkuIntegracaoLogs = new HashSet<StkMovSkuIntegracaoLog>();
            StkMovSkuIntegracaos = new HashSet<StkMovSkuIntegracao>();
            // StkRomaneioAjuste rows reach this romaneio through their entrada id and their saida
            // id, kept in separate lists. This is apart from the single
            // StkRomaneioAjusteIdStkRomaneioNavigation that shares this id.
            StkRomaneioAjusteIdStkRomaneioEntradaNavigations = new HashSet<StkRomaneioAjuste>();
            StkRomaneioAjusteIdStkRomaneioSaidaNavigations = new HashSet<StkRomaneioAjuste>();
            // StkRomaneioConferencium rows likewise split into those linked by the romaneio id and
            // those linked by the correction id.
            StkRomaneioConferenciumIdStkRomaneioNavigations = new HashSet<StkRomaneioConferencium>();
            StkRomaneioConferenciumIdStkRomaneioCorrecaoNavigations = new HashSet<StkRomaneioConferencium>();
            StkRomaneioItems = new HashSet<StkRomaneioItem>();
            StkRomaneioLogs = new HashSet<StkRomaneioLog>();
            // Holds the romaneios whose IdStkRomaneioOrigem names this one. It is the reverse side
            // of StkRomaneioOrigem.
            InverseIdStkRomaneioOrigem = new HashSet<StkRomaneio>();
            StkRomaneioNfPagamentos = new HashSet<StkRomaneioNfPagamento>();
        }

        /// <summary>
        /// This id is a long. Each type shown here that refers to a romaneio stores it as long or
        /// long?: StkColetum, StkInventarioSetor, StkLojaSortimentoSku, StkMovSkuIntegracao,
        /// StkMovSkuIntegracaoLog and StkRomaneioAjuste.
        /// </summary>
        public long IdStkRomaneio { get; set; }
        public DateTime? DataRomaneio { get; set; }
        public DateTime? DataStkMov { get; set; }
        public short IdDocumentoTipo { get; set; }
        public int IdFilialPfj { get; set; }
        public int? IdFilialPfjDestino { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdLoja { get; set; }
        public int? IdLojaDestino { get; set; }
        public int IdOperacaoFinalidade { get; set; }
        /// <summary>
        /// Nullable, so a romaneio with no origin has null here.
        /// </summary>
        public long? IdStkRomaneioOrigem { get; set; }
        public int? IdTabPreco { get; set; }
        /// <summary>
        /// IndicaNfGera is a plain bool, so it starts false on a new instance.
        /// </summary>
        public bool IndicaNfGera { get; set; }
        /// <summary>
        /// LxStatusDocumento and LxStatusRomaneio are ints, unlike the byte? status fields on most
        /// other types here. They fit values above 255 and can never be null.
        /// </summary>
        public int LxStatusDocumento { get; set; }
        public int LxStatusRomaneio { get; set; }
        public byte? LxTabelaValorizacaoPadrao { get; set; }
        public int? NumeroRomaneio { get; set; }

        /// <summary>
        /// These references use type-based names instead of the Id...Navigation pattern.
        /// TbcFilialPfj and TbcFilialPfjDestino are two links to the same TbcFilial type, as
        /// LjvLoja and LjvLojaDestino are to LjvLoja.
        /// </summary>
        public virtual TbcFilial TbcFilialPfj { get; set; }
        public virtual TbcFilial TbcFilialPfjDestino { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; }
        public virtual LjvLoja LjvLoja { get; set; }
        public virtual LjvLoja LjvLojaDestino { get; set; }
        public virtual LcfOperacaoFinalidade LcfOperacaoFinalidade { get; set; }
        public virtual StkRomaneio StkRomaneioOrigem { get; set; }
        public virtual PrdTabelaPreco PrdTabPreco { get; set; }

        public virtual ICollection<LjvCtrl> LjvCtrls { get; set; }
        public virtual ICollection<LjvEventoRomaneio> LjvEventoRomaneioIdStkRomaneioNavigations { get; set; }
        public virtual ICollection<LjvEventoRomaneio> LjvEventoRomaneioIdStkRomaneioOrigemNavigations { get; set; }
        public virtual ICollection<LnfNotaFiscalSaidaRomaneio> LnfNotaFiscalSaidaRomaneios { get; set; }
        public virtual ICollection<StkColetum> StkColeta { get; set; }
        public virtual ICollection<StkInventarioSetor> StkInventarioSetors { get; set; }
        public virtual ICollection<StkLojaSortimentoSku> StkLojaSortimentoSkus { get; set; }
        public virtual ICollection<StkMovSkuIntegracaoLog> StkMovSkuIntegracaoLogs { get; set; }
        public virtual ICollection<StkMovSkuIntegracao> StkMovSkuIntegracaos { get; set; }
        /// <summary>
        /// A single reference, not a collection, and the constructor does not set it, so it is null
        /// until assigned.
        /// </summary>
        public virtual StkRomaneioAjuste StkRomaneioAjusteIdStkRomaneioNavigation { get; set; }
        public virtual ICollection<StkRomaneioAjuste> StkRomaneioAjusteIdStkRomaneioEntradaNavigations { get; set; }
        public virtual ICollection<StkRomaneioAjuste> StkRomaneioAjusteIdStkRomaneioSaidaNavigations { get; set; }
        public virtual ICollection<StkRomaneioConferencium> StkRomaneioConferenciumIdStkRomaneioNavigations { get; set; }
        public virtual ICollection<StkRomaneioConferencium> StkRomaneioConferenciumIdStkRomaneioCorrecaoNavigations { get; set; }
        public virtual ICollection<StkRomaneioItem> StkRomaneioItems { get; set; }
        public virtual ICollection<StkRomaneioLog> StkRomaneioLogs { get; set; }
        public virtual ICollection<StkRomaneio> InverseIdStkRomaneioOrigem { get; set; }
        /// <summary>
        /// Also a single reference that the constructor leaves null.
        /// </summary>
        public virtual StkRomaneioNf StkRomaneioNf { get; set; }
        public virtual ICollection<StkRomaneioNfPagamento> StkRomaneioNfPagamentos { get; set; }
    }
}
