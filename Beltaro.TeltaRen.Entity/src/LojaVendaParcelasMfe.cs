/*
 * Keeps extra processing data for one LojaVendaParcela, identified by the same Terminal,
 * LancamentoCaixa, CodigoFilial and Parcela values and referenced back from
 * LojaVendaParcela.LojaVendaParcelasMfe.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class LojaVendaParcelasMfe
{
    public string Terminal { get; set; } = null!;

    public string LancamentoCaixa { get; set; } = null!;

    public string CodigoFilial { get; set; } = null!;

    public string Parcela { get; set; } = null!;

    public int? IdPagamento { get; set; }

    public int? IdFila { get; set; }

    public int? IdReferenciaClient { get; set; }

    public string Retorno { get; set; } = null!;

    /// <summary>
    /// Stored as int? rather than bool, so readers must handle null and each number themselves;
    /// Pendente follows the same pattern.
    /// </summary>
    public int? IndicaCartaoConciliado { get; set; }

    public string Cstat { get; set; } = null!;

    public int? IdPagamentoFinal { get; set; }

    public int? Pendente { get; set; }

    public int? IdReferenciaClientInicial { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual LojaVendaParcela LojaVendaParcela { get; set; } = null!;
}
