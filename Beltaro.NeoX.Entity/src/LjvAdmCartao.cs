/*
 * Describes an LjvAdmCartao row with a short key, code and description strings, optional ids and
 * flags, and one FinCredenciadoraCartao reference. Eleven collections of related rows are each set
 * to an empty HashSet by the constructor. These properties carry no ? and no initializers, so
 * reference-typed members are null on a new instance.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ADM_CARTAO.
    /// </summary>
    public partial class LjvAdmCartao
    {
        /// <summary>
        /// The empty sets let callers Add related rows to a new instance right away; only the
        /// single FinCredenciadoraCartao reference starts as null.
        /// </summary>
        public LjvAdmCartao()
        {
            CrmCargaLojaVendaPgtos = new HashSet<CrmCargaLojaVendaPgto>();
            LjvAdmCartaoTarifas = new HashSet<LjvAdmCartaoTarifa>();
            LjvAtendimentoPgtoAlteracaos = new HashSet<LjvAtendimentoPgtoAlteracao>();
            LjvAtendimentoPgtos = new HashSet<LjvAtendimentoPgto>();
            LjvCaixaRecebimentos = new HashSet<LjvCaixaRecebimento>();
            LjvCaixaRecebimentoPgtos = new HashSet<LjvCaixaRecebimentoPgto>();
            LjvCondicaoPagamentos = new HashSet<LjvCondicaoPagamento>();
            LjvCondicaoPagamentoParcelas = new HashSet<LjvCondicaoPagamentoParcela>();
            LjvCtrlConferencia = new HashSet<LjvCtrlConferencia>();
            LjvIntegracaoFiscals = new HashSet<LjvIntegracaoFiscal>();
            LjvPedidoPgtos = new HashSet<LjvPedidoPgto>();
        }

        /// <summary>
        /// short key, range -32768 to 32767; LjvAdmCartaoTarifa.IdAdmCartao holds the same type as
        /// short?.
        /// </summary>
        public short IdAdmCartao { get; set; }
        /// <summary>
        /// No initializer, so both strings are null on a new instance until they are set.
        /// </summary>
        public string CodAdmCartao { get; set; }
        public string DescAdmCartao { get; set; }
        /// <summary>
        /// Nullable; FinCredenciadoraCartao below is the only single reference in the class.
        /// </summary>
        public int? IdCredenciadoraCartao { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdTefRedeBandeira { get; set; }
        public bool Inativo { get; set; }
        public bool IndicaCarteiraDigital { get; set; }
        /// <summary>
        /// Nullable byte, so null stays distinct from 0; a non-null value ranges from 0 to 255.
        /// </summary>
        public byte? LxTipoCartao { get; set; }

        public virtual FinCredenciadoraCartao FinCredenciadoraCartao { get; set; }

        public virtual ICollection<CrmCargaLojaVendaPgto> CrmCargaLojaVendaPgtos { get; set; }
        public virtual ICollection<LjvAdmCartaoTarifa> LjvAdmCartaoTarifas { get; set; }
        public virtual ICollection<LjvAtendimentoPgtoAlteracao> LjvAtendimentoPgtoAlteracaos { get; set; }
        public virtual ICollection<LjvAtendimentoPgto> LjvAtendimentoPgtos { get; set; }
        public virtual ICollection<LjvCaixaRecebimento> LjvCaixaRecebimentos { get; set; }
        public virtual ICollection<LjvCaixaRecebimentoPgto> LjvCaixaRecebimentoPgtos { get; set; }
        public virtual ICollection<LjvCondicaoPagamento> LjvCondicaoPagamentos { get; set; }
        public virtual ICollection<LjvCondicaoPagamentoParcela> LjvCondicaoPagamentoParcelas { get; set; }
        public virtual ICollection<LjvCtrlConferencia> LjvCtrlConferencia { get; set; }
        public virtual ICollection<LjvIntegracaoFiscal> LjvIntegracaoFiscals { get; set; }
        public virtual ICollection<LjvPedidoPgto> LjvPedidoPgtos { get; set; }
    }
}
