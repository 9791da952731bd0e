/*
 * Holds one line of a ledger posting: account, history, debit and credit amounts in base and
 * foreign currency, and audit fields. ContaContabil has the string type of
 * CtbContaPlano.ContaContabil, and its non-nullable navigation is the inverse of
 * CtbContaPlano.CtbLancamentoItems.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class CtbLancamentoItem
{
    public decimal? CambioNaData { get; set; }

    public string? CodigoHistorico { get; set; }

    public string? CodClifor { get; set; }

    public bool Conciliado { get; set; }

    public string ContaContabil { get; set; } = null!;

    /// <summary>
    /// Credito and Debito are separate nullable amounts, and the class itself requires neither to
    /// be set.
    /// </summary>
    public decimal? Credito { get; set; }

    public decimal? CreditoMoeda { get; set; }

    public DateTime? DataDigitacao { get; set; }

    public decimal? Debito { get; set; }

    public decimal? DebitoMoeda { get; set; }

    public bool DisparaFormula { get; set; }

    public int Empresa { get; set; }

    public int? GeradoAutomaticoTipo { get; set; }

    public string Historico { get; set; } = null!;

    public byte? IdContrapartida { get; set; }

    /// <summary>
    /// Item, Lancamento and Empresa are plain ints with no navigation here.
    /// </summary>
    public int Item { get; set; }

    public int Lancamento { get; set; }

    public string LxTipoLancamento { get; set; } = null!;

    public string? Moeda { get; set; }

    public bool PermiteAlteracao { get; set; }

    public string? RateioCentroCusto { get; set; }

    public string? RateioFilial { get; set; }

    public decimal? ValorFinanceiro { get; set; }

    public decimal? ValorFinanceiroPadrao { get; set; }

    public DateTime? DataMov { get; set; }

    public string? UsuarioMov { get; set; }

    public string? Documento { get; set; }

    public virtual CtbContaPlano ContaContabilNavigation { get; set; } = null!;

    public virtual ICollection<LojaNotaFiscalImposto> LojaNotaFiscalImpostos { get; set; }

    public virtual ICollection<LojaNotaFiscal> LojaNotaFiscals { get; set; }

    /// <summary>
    /// The two collections start empty. ContaContabilNavigation stays null until assigned, despite
    /// its type.
    /// </summary>
    public CtbLancamentoItem()
    {
        LojaNotaFiscalImpostos = new HashSet<LojaNotaFiscalImposto>();
        LojaNotaFiscals = new HashSet<LojaNotaFiscal>();
    }
}
