/*
 * Entity for one campaign action: its parent CrmCampanha, required links to
 * CrmCampanhaAcaoObjetivoAcao and CrmCampanhaAcaoVeiculo, optional CrmListum and CrmTipoOfertum,
 * running counts and totals, and the item, limiter, tracking and sale rows that refer to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_CAMPANHA_ACAO.
/// </summary>
public partial class CrmCampanhaAcao
{
    /// <summary>
    /// All eight collections start as empty HashSets, so each can be used at once, and the same
    /// object added twice is held only once.
    /// </summary>
    public CrmCampanhaAcao()
    {
        CrmCampanhaAcaoItemAcompanhamentos = new HashSet<CrmCampanhaAcaoItemAcompanhamento>();
        CrmCampanhaAcaoItems = new HashSet<CrmCampanhaAcaoItem>();
        CrmCampanhaAcaoLimitadors = new HashSet<CrmCampanhaAcaoLimitador>();
        CrmCampanhaGeracaoAutomaticaIdAcaoBaseNavigations = new HashSet<CrmCampanhaGeracaoAutomatica>();
        CrmCampanhaGeracaoAutomaticaIdAcaoCampanhaNavigations = new HashSet<CrmCampanhaGeracaoAutomatica>();
        CrmCargaLojaVendaPromocaos = new HashSet<CrmCargaLojaVendaPromocao>();
        LjvAtendimentoAcaoPromocaos = new HashSet<LjvAtendimentoAcaoPromocao>();
        LjvPedidoAcaoPromocaos = new HashSet<LjvPedidoAcaoPromocao>();
    }

    public int IdAcaoCampanha { get; set; }

    public int? CodigoEnvioParceiro { get; set; }

    public int? CodigoListaParceiro { get; set; }

    /// <summary>
    /// The Contagem fields are non-nullable ints, so each reads 0 on a new action until set.
    /// </summary>
    public int ContagemAceitaCorrespondencia { get; set; }

    public int ContagemAceitaEmail { get; set; }

    public int ContagemAceitaEmailsParceiros { get; set; }

    public int ContagemAceitaSms { get; set; }

    public int ContagemAceitaTelefonema { get; set; }

    public int ContagemComEmail { get; set; }

    public int ContagemComEndereco { get; set; }

    public int ContagemComTelefone { get; set; }

    public int ContagemTotal { get; set; }

    /// <summary>
    /// Money fields here are nullable decimals, so a null Custo means no value while 0 means zero;
    /// anything that sums them has to treat the two apart.
    /// </summary>
    public decimal? Custo { get; set; }

    public DateTime? DataCadastramento { get; set; }

    public DateTime? DataFim { get; set; }

    public DateTime? DataGeracaoLista { get; set; }

    public DateTime? DataInicio { get; set; }

    public string DescAcaoCampanha { get; set; } = null!;

    /// <summary>
    /// Each GrupoDeControle figure below has a Total counterpart, and nothing in this class keeps
    /// the control-group figure at or below the total.
    /// </summary>
    public bool GrupoDeControle { get; set; }

    /// <summary>
    /// Optional, as on CrmCampanha; this class does not check that the action and its campaign name
    /// the same TbcBandeiraRede.
    /// </summary>
    public int? IdBandeiraRede { get; set; }

    public int IdCampanha { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdLista { get; set; }

    public int IdObjetivoAcao { get; set; }

    /// <summary>
    /// IdPromocao has no navigation in this class, unlike IdTipoOferta and IdLista.
    /// </summary>
    public int? IdPromocao { get; set; }

    public int? IdTipoOferta { get; set; }

    public int IdVeiculoAcao { get; set; }

    public bool LimitadorLista { get; set; }

    /// <summary>
    /// Nullable byte codes from 0 to 255, so an action may have none.
    /// </summary>
    public byte? LxLimitadorLojaCarteira { get; set; }

    public byte? LxStatus { get; set; }

    public int? Meta { get; set; }

    public string? MsgParaOperador { get; set; }

    /// <summary>
    /// NaoGeraItem, LimitadorLista and GrupoDeControle all read false on a new object.
    /// </summary>
    public bool NaoGeraItem { get; set; }

    public string? Obs { get; set; }

    public int QtdComprasGrupoDeControle { get; set; }

    public int QtdComprasTotal { get; set; }

    public int QtdItensGrupoDeControle { get; set; }

    public int QtdItensTotal { get; set; }

    public int QtdRespostasGrupoDeControle { get; set; }

    public int QtdRespostasTotal { get; set; }

    public decimal? Receita { get; set; }

    public decimal? ValorCompraMinima { get; set; }

    public decimal? ValorCriacao { get; set; }

    public decimal? ValorEnvio { get; set; }

    public decimal? ValorOferta { get; set; }

    public decimal? ValorProducao { get; set; }

    public decimal? VlrComprasGrupoDeControle { get; set; }

    public decimal? VlrComprasTotal { get; set; }

    public virtual TbcBandeiraRede? IdBandeiraRedeNavigation { get; set; }

    public virtual CrmCampanha IdCampanhaNavigation { get; set; } = null!;

    public virtual CrmListum? IdListaNavigation { get; set; }

    public virtual CrmCampanhaAcaoObjetivoAcao IdObjetivoAcaoNavigation { get; set; } = null!;

    public virtual CrmTipoOfertum? IdTipoOfertaNavigation { get; set; }

    public virtual CrmCampanhaAcaoVeiculo IdVeiculoAcaoNavigation { get; set; } = null!;

    public virtual ICollection<CrmCampanhaAcaoItemAcompanhamento> CrmCampanhaAcaoItemAcompanhamentos { get; set; }

    public virtual ICollection<CrmCampanhaAcaoItem> CrmCampanhaAcaoItems { get; set; }

    public virtual ICollection<CrmCampanhaAcaoLimitador> CrmCampanhaAcaoLimitadors { get; set; }

    /// <summary>
    /// Two collections of one type because CrmCampanhaGeracaoAutomatica refers here twice; this one
    /// follows its required IdAcaoBase.
    /// </summary>
    public virtual ICollection<CrmCampanhaGeracaoAutomatica> CrmCampanhaGeracaoAutomaticaIdAcaoBaseNavigations { get; set; }

    /// <summary>
    /// This one follows its nullable IdAcaoCampanha, so a row can sit in the first set without
    /// appearing here.
    /// </summary>
    public virtual ICollection<CrmCampanhaGeracaoAutomatica> CrmCampanhaGeracaoAutomaticaIdAcaoCampanhaNavigations { get; set; }

    public virtual ICollection<CrmCargaLojaVendaPromocao> CrmCargaLojaVendaPromocaos { get; set; }

    public virtual ICollection<LjvAtendimentoAcaoPromocao> LjvAtendimentoAcaoPromocaos { get; set; }

    public virtual ICollection<LjvPedidoAcaoPromocao> LjvPedidoAcaoPromocaos { get; set; }
}
