/*
 * A flat, mutable data record with no navigation properties or behaviour. Three of its strings are
 * required (ItemDescricao, CodigoItem, ClassifFiscal), and almost every other field is nullable.
 * Values are only assigned and read directly, and no member checks or derives another.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class CadastroItemFiscal
{
    /// <summary>
    /// Declared non-nullable but initialised with null!. This, CodigoItem and ClassifFiscal are all
    /// null until assigned.
    /// </summary>
    public string ItemDescricao { get; set; } = null!;

    public string CodigoItem { get; set; } = null!;

    public string? Unidade { get; set; }

    /// <summary>
    /// Nullable decimal, like the two ComissaoItem fields. A missing price (null) is distinct from
    /// a price of 0.
    /// </summary>
    public decimal? PrecoUnitario { get; set; }

    public decimal? ComissaoItem { get; set; }

    public decimal? ComissaoItemGerente { get; set; }

    /// <summary>
    /// This holds only a string. The class has no object property that resolves it.
    /// </summary>
    public string? ItemFiscalGrupo { get; set; }

    public string? RateioCentroCusto { get; set; }

    public string ClassifFiscal { get; set; } = null!;

    public string? ContaContabil { get; set; }

    public byte? IndicadorCfop { get; set; }

    public int? IdExcecaoGrupo { get; set; }

    public string? RateioFilial { get; set; }

    public string? TributOrigem { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string? TipoItemSped { get; set; }

    /// <summary>
    /// A non-nullable bool, so it reads false on any instance created without assignment.
    /// </summary>
    public bool Inativo { get; set; }

    public string? NaturezaReceita { get; set; }

    public string? CodAliquotaPisCofinsDif { get; set; }

    public string? ClasseImobilizado { get; set; }

    public string? SubclasseImobilizado { get; set; }

    public string? TipoReceitaComunicacaoSped { get; set; }

    /// <summary>
    /// A non-nullable int, so it defaults to 0 rather than null.
    /// </summary>
    public int LxStatusRegistro { get; set; }

    public string? IdentUtilizacaoImob { get; set; }

    public int? IdCestNcm { get; set; }

    public string? CodServicoReinf { get; set; }

    public string? CodigoServico { get; set; }
}
