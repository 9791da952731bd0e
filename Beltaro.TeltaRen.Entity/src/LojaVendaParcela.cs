/*
 * Represents one payment installment of a sale: amount, due date, payment type, currency, card or
 * check data and cancellation values. It belongs to a LojaVendaPgto whose LojaVendaParcelas
 * collection holds it, and it has single references to a LojaVendaDadosCartao and a
 * LojaVendaParcelasMfe record, each of which repeats the Terminal, LancamentoCaixa, CodigoFilial
 * and Parcela values and points back here.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class LojaVendaParcela
{
    public string Terminal { get; set; } = null!;

    public string LancamentoCaixa { get; set; } = null!;

    public string CodigoFilial { get; set; } = null!;

    public string Parcela { get; set; } = null!;

    public string CodigoAdministradora { get; set; } = null!;

    public string TipoPgto { get; set; } = null!;

    public decimal? Valor { get; set; }

    public DateTime? Vencimento { get; set; }

    public string NumeroTitulo { get; set; } = null!;

    public string Moeda { get; set; } = null!;

    public string Agencia { get; set; } = null!;

    public string Banco { get; set; } = null!;

    public string ContaCorrente { get; set; } = null!;

    public string NumeroAprovacaoCartao { get; set; } = null!;

    /// <summary>
    /// Non-nullable, unlike ParcelasCartao in LojaVendaParcelaLog, so a new installment reads 0
    /// until it is set.
    /// </summary>
    public int ParcelasCartao { get; set; }

    /// <summary>
    /// Independent of Valor; nothing here subtracts it, so with Valor 100 and ValorCancelado 100,
    /// Valor still reads 100.
    /// </summary>
    public decimal? ValorCancelado { get; set; }

    public string ChequeCartao { get; set; } = null!;

    public DateTime? DataParaTransferencia { get; set; }

    public string NumeroLote { get; set; } = null!;

    public string Finalizacao { get; set; } = null!;

    public short? Baixa { get; set; }

    public string RedeControladora { get; set; } = null!;

    public decimal? Cotacao { get; set; }

    public decimal? ValorMoeda { get; set; }

    public byte? OrigemLote { get; set; }

    public decimal? Troco { get; set; }

    public DateTime? DataHoraTef { get; set; }

    public int? IdDocumentoEcf { get; set; }

    public string ChequeDigito { get; set; } = null!;

    public short? IdPlanoFinanciamento { get; set; }

    public decimal? ValorParcelaFinanc { get; set; }

    public decimal? ValorTac { get; set; }

    public string NsuCancelamento { get; set; } = null!;

    public short? CodCredenciadora { get; set; }

    public long? IdAtendimentoPgto { get; set; }

    public virtual AdministradorasCartao CodigoAdministradoraNavigation { get; set; } = null!;

    /// <summary>
    /// Nullable, matching IdPlanoFinanciamento being short?; the plan reference and its id are
    /// separate properties, and this class does not keep them in step.
    /// </summary>
    public virtual LjPlanoFinanc? IdPlanoFinanciamentoNavigation { get; set; }

    public virtual LjDocumentoEcf? LjDocumentoEcf { get; set; }

    public virtual LojaVendaPgto LojaVendaPgto { get; set; } = null!;

    public virtual Moeda MoedaNavigation { get; set; } = null!;

    public virtual TiposPgto TipoPgtoNavigation { get; set; } = null!;

    public virtual LojaVendaDadosCartao LojaVendaDadosCartao { get; set; } = null!;

    public virtual LojaVendaParcelasMfe LojaVendaParcelasMfe { get; set; } = null!;
}
