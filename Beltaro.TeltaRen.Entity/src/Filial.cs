/*
 * Describes one branch as settable properties plus virtual members that point to related objects.
 * It has no behaviour, so every flag and factor is only stored. The related collections start null
 * and are never created here, so code that adds to them must assign a collection first.
 * MatrizFiscalNav refers to another Filial, so branches can link to each other through this same
 * type.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class Filial
{
    public string DescricaoFilial { get; set; }

    /// <summary>
    /// Empresa is a non-nullable int that reads 0 when unset, while the related EmpresaNav object
    /// is null until assigned. Nothing here keeps the number and the object in step.
    /// </summary>
    public int Empresa { get; set; }

    public string ContaContabil { get; set; }

    public string TipoEstoqueIdeal { get; set; }

    public string CodFilial { get; set; }

    public string TipoFilial { get; set; }

    public string Clifor { get; set; }

    /// <summary>
    /// FilialPropria and the other plain bool flags start as false on a new instance.
    /// </summary>
    public bool FilialPropria { get; set; }

    public string CgcCpf { get; set; }

    public string Matriz { get; set; }

    public string Regiao { get; set; }

    public bool EstoqueCtrlPecaUnica { get; set; }

    public bool EstoqueCtrlPeca { get; set; }

    public string SequenciaPecas { get; set; }

    public short? TempoAtendimento { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string RedeLojas { get; set; }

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

    public string VendedorPadraoFranquia { get; set; }

    public string FormaPgtoPadraoFranquia { get; set; }

    public string ClientesVarejoPadraoFranquia { get; set; }

    public string ReceberPadraoFranquia { get; set; }

    public short? ExportaPgtosFranquia { get; set; }

    public bool IndicaArmazem { get; set; }

    public bool IndicaSegundaQualidade { get; set; }

    public bool IndicaBeneficiador { get; set; }

    public string RegiaoSupervisao { get; set; }

    public bool IndicaFranquia { get; set; }

    public string MatrizFiscal { get; set; }

    public string CtbContaContabil { get; set; }

    public bool SomenteArmazem { get; set; }

    public bool IndicaCfopSomenteRevenda { get; set; }

    public string SequenciaMapaResumo { get; set; }

    /// <summary>
    /// FatorP, FatorQ, FatorF, FatorS and FatorW are nullable bytes. Each holds null or a value
    /// from 0 to 255 and is only stored here.
    /// </summary>
    public byte? FatorP { get; set; }

    public byte? FatorQ { get; set; }

    public byte? FatorF { get; set; }

    public string CodFormaPgtoFluxo { get; set; }

    public string CodigoContato { get; set; }

    public bool FechaCustoMedio { get; set; }

    public bool FechaCmAjusteInflacao { get; set; }

    public string TipoEstoqueIdealMin { get; set; }

    public string TipoEstoqueIdealMax { get; set; }

    public byte? FatorS { get; set; }

    public byte? FatorW { get; set; }

    public DateTime? DataAbertura { get; set; }

    public DateTime? DataFechamento { get; set; }

    public string FilialEspelho { get; set; }

    public decimal? FatorFilialEspelho { get; set; }

    public byte? CoberturaLoja { get; set; }

    public byte? LxTipoApuracao { get; set; }

    public bool IndicaEcfSerie { get; set; }

    public string CodTabImposto { get; set; }

    public string TipoTributacao { get; set; }

    public byte? RegimeTributacao { get; set; }

    public string CadastroCno { get; set; }

    public bool IndicaCprb { get; set; }

    public string MatrizControladora { get; set; }

    public DateTime? DataConsolidacao { get; set; }

    /// <summary>
    /// ExcluiIcmsPisCofins is a nullable bool with three states: null, false and true. A check such
    /// as x == true treats null the same as false.
    /// </summary>
    public bool? ExcluiIcmsPisCofins { get; set; }

    public DateTime? DataInicioExclusaoIcmsPisCofins { get; set; }

    public int? IdProcesso { get; set; }

    public string NumeroProcesso { get; set; }

    /// <summary>
    /// AtivaMonitorFfc is a non-nullable byte and reads 0 when not set.
    /// </summary>
    public byte AtivaMonitorFfc { get; set; }

    /// <summary>
    /// Holds a TabelasImposto object next to the CodTabImposto string. Assigning one does not
    /// update the other.
    /// </summary>
    public virtual TabelasImposto CodTabImpostoNavigation { get; set; }

    public virtual ICollection<ClientesAtacado> ClientesAtacados { get; set; }

    public virtual ICollection<ClientesVarejo> ClientesVarejos { get; set; }
    public virtual ICollection<CtbContaPlano> CtbContaPlanos { get; set; }
    public virtual ICollection<CtbExcecaoImposto> CtbExcecaoImpostos { get; set; }
    public virtual LojasVarejo LojasVarejo { get; set; }

    public virtual CadastroCliFor CadastroCliFor { get; set; }
    /// <summary>
    /// MatrizFiscalNav holds a Filial object next to the MatrizFiscal string, and nothing in this
    /// class ties one to the other.
    /// </summary>
    public virtual Filial MatrizFiscalNav { get; set; }
    public virtual ICollection<CtbFechamento> Fechamentos { get; set; }

    /// <summary>
    /// LojaEntrada and LojaEntradaOrigem are two collections of the same LojaEntrada type. Each is
    /// null until assigned and is filled independently of the other.
    /// </summary>
    public virtual ICollection<LojaEntrada> LojaEntrada { get; set; }

    public virtual ICollection<LojaEntrada> LojaEntradaOrigem { get; set; }

    public virtual ICollection<PropFiliais> PropFiliaisNav { get; set; }

    public virtual Empresa EmpresaNav { get; set; }
}
