/*
 * Holds one chart-of-accounts row as settable properties with no behaviour of its own, and other
 * entities reach it through their own properties, such as
 * CtbLancamentoItem.ContaContabilNavigation and CtbLxImpostoTipo.CtbContaPlanos. Scalar codes like
 * Banco, CodFilial, IdImposto and Moeda sit beside navigation properties with matching names. The
 * constructor fills every collection, so a new instance can take related rows at once.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class CtbContaPlano
{
    public string? Agencia { get; set; }

    public string? Banco { get; set; }

    public string? CodigoHistorico { get; set; }

    public string? CodigoResumido { get; set; }

    public string? CodClifor { get; set; }

    /// <summary>
    /// Declared non-nullable but initialised with null!, which only silences the compiler warning.
    /// Until it is assigned it still reads null, so set it, and DescConta, before using the value.
    /// </summary>
    public string ContaContabil { get; set; } = null!;

    public bool ContaCorrente { get; set; }

    public bool ContaPortadora { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string DescConta { get; set; } = null!;

    public string? DescContaReduzida { get; set; }

    public string? DescDetalhada { get; set; }

    public string? ExportacaoContaContabil { get; set; }

    public string? ExportacaoTipo { get; set; }

    public int? IdCarteiraCobranca { get; set; }

    public bool Inativa { get; set; }

    public string? LxGrupoFluxo { get; set; }

    public string? Moeda { get; set; }

    public string? NumeroContaCorrente { get; set; }

    public string? RateioCentroCusto { get; set; }

    public string? TipoConta { get; set; }

    public string? UltimoCheque { get; set; }

    public string? LxGrupoContabil { get; set; }

    public int? LancamentoPadrao { get; set; }

    public int? LancamentoPadraoDeflacao { get; set; }

    public decimal? LimiteContaCorrente { get; set; }

    public decimal SaldoBloqContaCorrente { get; set; }

    public decimal PrevisaoDespesa { get; set; }

    /// <summary>
    /// Byte-typed to match CtbLxImpostoTipo.IdImposto, and nullable, as IdImpostoNavigation is.
    /// </summary>
    public byte? IdImposto { get; set; }

    public string? CodFilial { get; set; }

    public bool IndicaConsolidacao { get; set; }

    public bool IndicaCtrlOrcamento { get; set; }

    public string? Convenio { get; set; }

    public string? ContaContabilSuperior { get; set; }

    public string? NaturezaSubconta { get; set; }

    public virtual Banco? BancoNavigation { get; set; }

    public virtual Filial? CodFilialNavigation { get; set; }

    public virtual ICollection<CadastroCliFor> CadastroCliFors { get; set; }

    public virtual ICollection<ClientesAtacado> ClientesAtacados { get; set; }

    public virtual ICollection<CtbLancamentoItem> CtbLancamentoItems { get; set; }

    public virtual CtbLxImpostoTipo? IdImpostoNavigation { get; set; }

    public virtual ICollection<LojaNotaFiscalItem> LojaNotaFiscalItems { get; set; }

    public virtual Moeda? MoedaNavigation { get; set; }

    public virtual ICollection<Representante> Representantes { get; set; }

    /// <summary>
    /// Each collection starts as an empty HashSet, so callers can add related rows without a null
    /// check. Adding the same instance twice keeps a single copy.
    /// </summary>
    public CtbContaPlano()
    {
        CadastroCliFors = new HashSet<CadastroCliFor>();
        ClientesAtacados = new HashSet<ClientesAtacado>();
        CtbLancamentoItems = new HashSet<CtbLancamentoItem>();
        LojaNotaFiscalItems = new HashSet<LojaNotaFiscalItem>();
        Representantes = new HashSet<Representante>();
    }
}
