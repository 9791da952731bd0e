/*
 * Lookup row for payment types keyed by the byte LxIdTipoPgto, so codes run from 0 to 255. It
 * carries inactive, return-allowed and TEF flags, a short code, an optional TipoAVista value and a
 * SiglaDePara code. Thirteen reverse collections list the rows that refer to the type, and the
 * constructor starts each as an empty HashSet, so none is null after new unless it is reassigned.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_TIPO_PGTO.
    /// </summary>
    public partial class LjvTipoPgto
    {
        public LjvTipoPgto()
        {
            CrmCargaLojaVendaPgtos = new HashSet<CrmCargaLojaVendaPgto>();
            LcfTipoPgtoOperacaoFinalidades = new HashSet<LcfTipoPgtoOperacaoFinalidade>();
            // LjvAtendimentoPgtoAlteracao refers to a payment type through two keys, so there is
            // one collection for each; a change row whose old and new types are both this type
            // appears in both collections.
            LjvAtendimentoPgtoAlteracaoLxIdTipoPgtoNavigations = new HashSet<LjvAtendimentoPgtoAlteracao>();
            LjvAtendimentoPgtoAlteracaoLxIdTipoPgtoNovoNavigations = new HashSet<LjvAtendimentoPgtoAlteracao>();
            LjvAtendimentoPgtos = new HashSet<LjvAtendimentoPgto>();
            LjvCaixaFechamentos = new HashSet<LjvCaixaFechamento>();
            LjvCaixaLancamentos = new HashSet<LjvCaixaLancamento>();
            LjvCaixaRecebimentoPgtos = new HashSet<LjvCaixaRecebimentoPgto>();
            LjvComissaoRegraTipoPgtos = new HashSet<LjvComissaoRegraTipoPgto>();
            // LjvCondicaoPagamento and LjvCondicaoPagamentoParcela use byte? for this key, so
            // their rows may have no type and then belong to no type's collection, whereas
            // LjvPedidoPgto uses a non-nullable byte.
            LjvCondicaoPagamentos = new HashSet<LjvCondicaoPagamento>();
            LjvCondicaoPagamentoParcelas = new HashSet<LjvCondicaoPagamentoParcela>();
            LjvCtrlConferencia = new HashSet<LjvCtrlConferencia>();
            LjvPedidoPgtos = new HashSet<LjvPedidoPgto>();
        }

        public byte LxIdTipoPgto { get; set; }
        public string DescTipoPgto { get; set; }
        public bool Inativo { get; set; }
        public bool PermiteDevolucao { get; set; }
        public bool PossuiTef { get; set; }
        public string SiglaTipoPgto { get; set; }
        /// <summary>
        /// TipoAVista is int? rather than bool, so null, 0 and other values are distinct, and
        /// callers must decide which of them count as true.
        /// </summary>
        public int? TipoAVista { get; set; }
        public string SiglaDePara { get; set; }

        public virtual ICollection<CrmCargaLojaVendaPgto> CrmCargaLojaVendaPgtos { get; set; }
        public virtual ICollection<LcfTipoPgtoOperacaoFinalidade> LcfTipoPgtoOperacaoFinalidades { get; set; }
        public virtual ICollection<LjvAtendimentoPgtoAlteracao> LjvAtendimentoPgtoAlteracaoLxIdTipoPgtoNavigations { get; set; }
        public virtual ICollection<LjvAtendimentoPgtoAlteracao> LjvAtendimentoPgtoAlteracaoLxIdTipoPgtoNovoNavigations { get; set; }
        public virtual ICollection<LjvAtendimentoPgto> LjvAtendimentoPgtos { get; set; }
        public virtual ICollection<LjvCaixaFechamento> LjvCaixaFechamentos { get; set; }
        public virtual ICollection<LjvCaixaLancamento> LjvCaixaLancamentos { get; set; }
        public virtual ICollection<LjvCaixaRecebimentoPgto> LjvCaixaRecebimentoPgtos { get; set; }
        public virtual ICollection<LjvComissaoRegraTipoPgto> LjvComissaoRegraTipoPgtos { get; set; }
        public virtual ICollection<LjvCondicaoPagamento> LjvCondicaoPagamentos { get; set; }
        public virtual ICollection<LjvCondicaoPagamentoParcela> LjvCondicaoPagamentoParcelas { get; set; }
        public virtual ICollection<LjvCtrlConferencia> LjvCtrlConferencia { get; set; }
        public virtual ICollection<LjvPedidoPgto> LjvPedidoPgtos { get; set; }
    }
}
