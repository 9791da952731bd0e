/*
 * Describes one remarcacao against a required PrdTabelaPreco, with its own creation and start
 * dates, a user name and status fields. IdFilialPfj, IdLoja, IdLjvCanalVenda and the other
 * nullable ids are left null when unused. Only some of them have reference objects here; for
 * example, IdMunicipio, IdPais, IdUf and IdGeoRegiao have none. The constructor starts the
 * per-filial, price and SKU sets empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class PrdRemarcacao
{
    public PrdRemarcacao()
    {
        PrdRemarcacaoFilials = new HashSet<PrdRemarcacaoFilial>();
        PrdSkuPrecoStks = new HashSet<PrdSkuPrecoStk>();
        PrdSkuRemarcacaos = new HashSet<PrdSkuRemarcacao>();
    }

    public int IdBeltaro { get; set; }

    public int IdRemarcacao { get; set; }

    public int IdTabPreco { get; set; }

    public string DescRemarcacao { get; set; } = null!;

    public DateTime DataCriacao { get; set; }

    public DateTime DataIniVigencia { get; set; }

    /// <summary>
    /// Unlike DataIniVigencia, both DataFimVigencia and FatorRemarcacao are nullable, so readers of
    /// this record must handle a missing end date and a missing factor.
    /// </summary>
    public DateTime? DataFimVigencia { get; set; }

    public decimal? FatorRemarcacao { get; set; }

    public string? Obs { get; set; }

    public int? IdPromocao { get; set; }

    public string Usuario { get; set; } = null!;

    public bool IndicaIntegracao { get; set; }

    /// <summary>
    /// A nullable byte, so besides 0 to 255 it can be unset; ObsProcesso beside it is optional
    /// text.
    /// </summary>
    public byte? LxStatusProcesso { get; set; }

    public string? ObsProcesso { get; set; }

    public bool Inativo { get; set; }

    public int? IdFilialPfj { get; set; }

    public byte LxTipoRemarcacao { get; set; }

    public int? IdLoja { get; set; }

    public short? IdGeoRegiao { get; set; }

    public int? IdLjvCanalVenda { get; set; }

    public int? IdMunicipio { get; set; }

    public short? IdPais { get; set; }

    public int? IdRegiaoComercial { get; set; }

    public short? IdRegimeTributario { get; set; }

    public short? IdUf { get; set; }

    public int? IdMelraviaFiltro { get; set; }

    public virtual TbcFilial? IdFilialPfjNavigation { get; set; }

    public virtual LjvCanalVendum? IdLjvCanalVendaNavigation { get; set; }

    public virtual LjvLoja? IdLojaNavigation { get; set; }

    public virtual TbcRegiaoComercial? IdRegiaoComercialNavigation { get; set; }

    public virtual LcfRegimeTributario? IdRegimeTributarioNavigation { get; set; }

    public virtual PrdTabelaPreco IdTabPrecoNavigation { get; set; } = null!;

    public virtual ICollection<PrdRemarcacaoFilial> PrdRemarcacaoFilials { get; set; }

    public virtual ICollection<PrdSkuPrecoStk> PrdSkuPrecoStks { get; set; }

    public virtual ICollection<PrdSkuRemarcacao> PrdSkuRemarcacaos { get; set; }
}
