/*
 * Carries the full set of fields for registering a branch. It mixes scalar settings with
 * navigation properties typed by persistence entities rather than by other commands. It has no
 * request interface and no behavior, so every rule about which fields must be filled lives in the
 * code that consumes it. Strings marked null! and all navigation members start null at runtime.
 */
using System;
using System.Collections.Generic;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddFilialCommand
    {
        public string DescricaoFilial { get; set; } = null!;
        public int Empresa { get; set; }
        public string ContaContabil { get; set; } = null!;
        public string TipoEstoqueIdeal { get; set; } = null!;
        public string CodFilial { get; set; } = null!;
        public string TipoFilial { get; set; } = null!;
        public string Clifor { get; set; } = null!;
        public bool FilialPropria { get; set; }
        public string CgcCpf { get; set; } = null!;
        public string Matriz { get; set; } = null!;
        public string Regiao { get; set; } = null!;
        public bool EstoqueCtrlPecaUnica { get; set; }
        public bool EstoqueCtrlPeca { get; set; }
        public string SequenciaPecas { get; set; } = null!;
        /// <summary>
        /// short? and the byte? Fator members below keep small ranges (short up to 32767, byte
        /// 0–255) and are null when omitted. Non-nullable bool flags default to false.
        /// </summary>
        public short? TempoAtendimento { get; set; }
        public DateTime? DataParaTransferencia { get; set; }
        public string RedeLojas { get; set; } = null!;
        public short? NaoGeraEntradaLojaAuto { get; set; }
        public decimal? FatorCustoLoja { get; set; }
        public bool PermiteEstNegativo { get; set; }
        public bool CtrlEstoqueMaterial { get; set; }
        public bool CtrlEstoqueProduto { get; set; }
        public bool CtrlLojaVarejo { get; set; }
        public bool CtrlProducaoProduto { get; set; }
        public bool CtrlVendaProduto { get; set; }
        public bool CtrlVendaMaterial { get; set; }
        public bool CtrlProducaoMaterial { get; set; }
        public int? AreaM2 { get; set; }
        public string VendedorPadraoFranquia { get; set; } = null!;
        public string FormaPgtoPadraoFranquia { get; set; } = null!;
        public string ClientesVarejoPadraoFranquia { get; set; } = null!;
        public string ReceberPadraoFranquia { get; set; } = null!;
        public short? ExportaPgtosFranquia { get; set; }
        public bool IndicaArmazem { get; set; }
        public bool IndicaSegundaQualidade { get; set; }
        public bool IndicaBeneficiador { get; set; }
        public string RegiaoSupervisao { get; set; } = null!;
        public bool IndicaFranquia { get; set; }
        public string MatrizFiscal { get; set; } = null!;
        public string CtbContaContabil { get; set; } = null!;
        public bool SomenteArmazem { get; set; }
        public bool IndicaCfopSomenteRevenda { get; set; }
        public string SequenciaMapaResumo { get; set; } = null!;
        public byte? FatorP { get; set; }
        public byte? FatorQ { get; set; }
        public byte? FatorF { get; set; }
        public string CodFormaPgtoFluxo { get; set; } = null!;
        public string CodigoContato { get; set; } = null!;
        public bool FechaCustoMedio { get; set; }
        public bool FechaCmAjusteInflacao { get; set; }
        public string TipoEstoqueIdealMin { get; set; } = null!;
        public string TipoEstoqueIdealMax { get; set; } = null!;
        public byte? FatorS { get; set; }
        public byte? FatorW { get; set; }
        /// <summary>
        /// DataAbertura and DataFechamento are both nullable, so a branch may carry either, both or
        /// neither, and nothing here checks that one follows the other.
        /// </summary>
        public DateTime? DataAbertura { get; set; }
        public DateTime? DataFechamento { get; set; }
        public string FilialEspelho { get; set; } = null!;
        public decimal? FatorFilialEspelho { get; set; }
        public byte? CoberturaLoja { get; set; }
        public byte? LxTipoApuracao { get; set; }
        public bool IndicaEcfSerie { get; set; }
        public string CodTabImposto { get; set; } = null!;
        public string TipoTributacao { get; set; } = null!;
        public byte? RegimeTributacao { get; set; }
        public string CadastroCno { get; set; } = null!;
        public bool IndicaCprb { get; set; }
        public string MatrizControladora { get; set; } = null!;
        public DateTime? DataConsolidacao { get; set; }
        /// <summary>
        /// This nullable flag keeps null distinct from false. The start date below is a separate
        /// nullable value, and nothing here links the two.
        /// </summary>
        public bool? ExcluiIcmsPisCofins { get; set; }
        public DateTime? DataInicioExclusaoIcmsPisCofins { get; set; }
        public int? IdProcesso { get; set; }
        public string NumeroProcesso { get; set; } = null!;
        /// <summary>
        /// AtivaMonitorFfc is a non-nullable byte, so it reads 0 when not set, unlike the nullable
        /// byte fields above.
        /// </summary>
        public byte AtivaMonitorFfc { get; set; }

        /// <summary>
        /// These members hold entity instances. The single reference and the four collections all
        /// start null, so callers must assign or null-check them before use.
        /// </summary>
        public virtual TabelasImposto CodTabImpostoNavigation { get; set; } = null!;
        public virtual ICollection<ClientesAtacado> ClientesAtacados { get; set; } = null!;
        public virtual ICollection<ClientesVarejo> ClientesVarejos { get; set; } = null!;
        public virtual ICollection<CtbContaPlano> CtbContaPlanos { get; set; } = null!;
        public virtual ICollection<CtbExcecaoImposto> CtbExcecaoImpostos { get; set; } = null!;
    }
}
