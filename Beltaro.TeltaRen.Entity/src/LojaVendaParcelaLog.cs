/*
 * Records a change to a payment installment: the Terminal, LancamentoCaixa, CodigoFilial, Parcela
 * and Ticket it concerns, and the user, reason and type of the change. Each changed field is held
 * twice, once under its plain name and once with a Novo suffix.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class LojaVendaParcelaLog
{
    public int Id { get; set; }

    public string CodigoFilial { get; set; } = null!;

    public string LancamentoCaixa { get; set; } = null!;

    public string Terminal { get; set; } = null!;

    public string Parcela { get; set; } = null!;

    public string Ticket { get; set; } = null!;

    public DateTime DataVenda { get; set; }

    public DateTime DataLog { get; set; }

    public string Tipo { get; set; } = null!;

    public string Usuario { get; set; } = null!;

    public string MotivoAlteracao { get; set; } = null!;

    public string CodigoAdministradora { get; set; } = null!;

    public string TipoPgto { get; set; } = null!;

    public decimal? Valor { get; set; }

    public string NumeroTitulo { get; set; } = null!;

    public string NumeroAprovacaoCartao { get; set; } = null!;

    /// <summary>
    /// This is int?, while LojaVendaParcela.ParcelasCartao is int. Copying that value in converts
    /// implicitly, but copying it back needs a null check.
    /// </summary>
    public int? ParcelasCartao { get; set; }

    public decimal? ValorCancelado { get; set; }

    public string CodigoAdministradoraNovo { get; set; } = null!;

    public string TipoPgtoNovo { get; set; } = null!;

    public decimal? ValorNovo { get; set; }

    public string NumeroTituloNovo { get; set; } = null!;

    public string NumeroAprovacaoCartaoNovo { get; set; } = null!;

    public int? ParcelasCartaoNovo { get; set; }

    public decimal? ValorCanceladoNovo { get; set; }

    public bool AlteracaoEfetivada { get; set; }

    public long? IdAtendimentoPgto { get; set; }

    /// <summary>
    /// This is int? while IdAtendimentoPgto is long?, so assigning one to the other needs an
    /// explicit cast, which loses values above int.MaxValue.
    /// </summary>
    public int? IdAtendimentoPgtoAlteracao { get; set; }

    public DateTime? Vencimento { get; set; }
}
