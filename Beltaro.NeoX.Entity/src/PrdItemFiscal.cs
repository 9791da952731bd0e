/*
 * Holds one fiscal item as a plain property bag: scalar ids and flags, single references to lookup
 * objects, and ten collections of rows that point back at this item. The constructor fills every
 * collection with an empty HashSet, so a new instance can take additions without a null check. No
 * type shown here overrides Equals, so each set compares by reference, and adding the same object
 * twice keeps one entry. Nothing here validates values or keeps an id property in step with its
 * reference object; the code that fills the instance does that.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class PrdItemFiscal
{
    public PrdItemFiscal()
    {
        LcfImpostoRegraLocals = new HashSet<LcfImpostoRegraLocal>();
        LnfItemFiscalItemPfjs = new HashSet<LnfItemFiscalItemPfj>();
        LnfNotaFiscalItemEntrada = new HashSet<LnfNotaFiscalItemEntrada>();
        LnfNotaFiscalItemSaida = new HashSet<LnfNotaFiscalItemSaida>();
        // Entrada and Saida rows each have two separate sets, the plain one and the ExItemFiscal
        // one. These are distinct relationships, so a row in one set is not thereby in the other.
        LnfNotaFiscalItemEntradaExItemFiscal = new HashSet<LnfNotaFiscalItemEntrada>();
        LnfNotaFiscalItemSaidaExItemFiscal = new HashSet<LnfNotaFiscalItemSaida>();
        LnfNotaFiscalStSaldos = new HashSet<LnfNotaFiscalStSaldo>();
        PrdItemFiscalAdms = new HashSet<PrdItemFiscalAdm>();
        PrdItemFiscalCests = new HashSet<PrdItemFiscalCest>();
        PrdItemFiscalSkus = new HashSet<PrdItemFiscalSku>();
    }

    public int IdBeltaro { get; set; }

    public int IdItemFiscal { get; set; }

    public int? ExIdBeltaroOrigem { get; set; }

    /// <summary>
    /// Both strings are non-nullable in type but start as null through the null! initializer, so a
    /// freshly built item holds null here until a caller sets them.
    /// </summary>
    public string CodItemFiscal { get; set; } = null!;

    public string DescItemFiscal { get; set; } = null!;

    public string? CodigoBarraGtin { get; set; }

    public bool IndicaItemEstoque { get; set; }

    public short IdUnidadeMedida { get; set; }

    public short IdFinalidade { get; set; }

    public byte IdOrigemMercadoria { get; set; }

    public short? IdClassifFiscal { get; set; }

    public short? IdClassifFiscalServico { get; set; }

    public int? IdCest { get; set; }

    public byte LxTipoItemFiscal { get; set; }

    public int? ExIdArtigo { get; set; }

    public string? LxIndicadorMercadoria { get; set; }

    public bool IndicaNumeroSerie { get; set; }

    public virtual LcfCodEspecificadorSt? LcfCodEspecificadrSt { get; set; }

    public virtual LcfClassificacaoFiscal? LcfClassifFiscal { get; set; }

    public virtual LcfClassificacaoFiscal? LcfClassifFiscalServico { get; set; }

    public virtual LcfFinalidade LcfFinalidade { get; set; } = null!;

    public virtual LcfOrigemMercadoria LcfOrigemMercadori { get; set; } = null!;

    public virtual TbcUnidadeMedida TbcUnidadeMedida { get; set; } = null!;

    public virtual PrdItemFiscalIntegracaoFiscal? PrdItemFiscalIntegracaoFiscal { get; set; }

    public virtual PrdItemFiscalNve? PrdItemFiscalNve { get; set; }

    public virtual ICollection<LcfImpostoRegraLocal> LcfImpostoRegraLocals { get; set; }

    public virtual ICollection<LnfItemFiscalItemPfj> LnfItemFiscalItemPfjs { get; set; }

    public virtual ICollection<LnfNotaFiscalItemEntrada> LnfNotaFiscalItemEntrada { get; set; }

    public virtual ICollection<LnfNotaFiscalItemSaida> LnfNotaFiscalItemSaida { get; set; }

    public virtual ICollection<LnfNotaFiscalItemEntrada> LnfNotaFiscalItemEntradaExItemFiscal { get; set; }

    public virtual ICollection<LnfNotaFiscalItemSaida> LnfNotaFiscalItemSaidaExItemFiscal { get; set; }

    public virtual ICollection<LnfNotaFiscalStSaldo> LnfNotaFiscalStSaldos { get; set; }

    public virtual ICollection<PrdItemFiscalAdm> PrdItemFiscalAdms { get; set; }

    public virtual ICollection<PrdItemFiscalCest> PrdItemFiscalCests { get; set; }

    public virtual ICollection<PrdItemFiscalSku> PrdItemFiscalSkus { get; set; }
}
