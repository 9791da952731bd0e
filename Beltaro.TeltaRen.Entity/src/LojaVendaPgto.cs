/*
 * Describes the payment header of one sale at one terminal: cashier, fiscal document numbers and
 * series, totals, cancellation values and status. It links to the terminal, payment form, cashier,
 * fiscal documents and the sale. It holds the LojaVendaParcela installments in LojaVendaParcelas,
 * and each of them points back through LojaVendaParcela.LojaVendaPgto.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class LojaVendaPgto
{
    public string CodigoFilial { get; set; } = null!;

    public string Terminal { get; set; } = null!;

    public string LancamentoCaixa { get; set; } = null!;

    public string CodFormaPgto { get; set; } = null!;

    public string CaixaVendedor { get; set; } = null!;

    public DateTime? Digitacao { get; set; }

    public DateTime? Data { get; set; }

    public string NumeroCupomFiscal { get; set; } = null!;

    /// <summary>
    /// Nullable, while DescontoPgtoCanc is a non-nullable decimal that reads 0 on a new instance,
    /// so code combining the two must handle the null here.
    /// </summary>
    public decimal? DescontoPgto { get; set; }

    public decimal? TotalVenda { get; set; }

    public decimal? ValorCancelado { get; set; }

    public string PeriodoFechamento { get; set; } = null!;

    public DateTime? DataParaTransferencia { get; set; }

    public string SerieNfEntrada { get; set; } = null!;

    public string SerieNfSaida { get; set; } = null!;

    public decimal? Fator { get; set; }

    public string NumeroFiscalTroca { get; set; } = null!;

    public short? CanceladoFiscal { get; set; }

    public string IdEquipamento { get; set; } = null!;

    public short? ImprimiuCupomTroca { get; set; }

    public bool VendaFinalizada { get; set; }

    public string NumeroFiscalCancelamento { get; set; } = null!;

    public string SerieNfCancelamento { get; set; } = null!;

    public string NumeroFiscalVenda { get; set; } = null!;

    public string SerieNf { get; set; } = null!;

    public int? NumeroCcf { get; set; }

    public int? IdDocumentoEcfTroca { get; set; }

    public int? IdDocumentoEcfVale { get; set; }

    public byte? LxStatusVenda { get; set; }

    public decimal DescontoPgtoCanc { get; set; }

    public string NumeroFiscalIpi { get; set; } = null!;

    public string SerieNfIpi { get; set; } = null!;

    public Guid? GuidVendaSat { get; set; }

    /// <summary>
    /// Starts as null despite the non-nullable type, so reading it before assignment gives null.
    /// </summary>
    public byte[] LxHash { get; set; } = null!;

    public string SerieNfVinculada { get; set; } = null!;

    public string NumeroFiscalVinculada { get; set; } = null!;

    public string NumeroNfOrdem { get; set; } = null!;

    public string SerieNfOrdem { get; set; } = null!;

    public virtual LojaVendedore CaixaVendedorNavigation { get; set; } = null!;

    public virtual LojaFormasPgto CodFormaPgtoNavigation { get; set; } = null!;

    /// <summary>
    /// This and LjDocumentoEcfNavigation are two separate, nullable LjDocumentoEcf references.
    /// IdDocumentoEcfTroca and IdDocumentoEcfVale are both int?, so either document can be absent.
    /// </summary>
    public virtual LjDocumentoEcf? LjDocumentoEcf { get; set; }

    public virtual LjDocumentoEcf? LjDocumentoEcfNavigation { get; set; }

    public virtual LojaNotaFiscal? LojaNotaFiscal { get; set; }

    public virtual LojaTerminai LojaTerminai { get; set; } = null!;

    public virtual ICollection<LojaCfSat> LojaCfSats { get; set; } = new List<LojaCfSat>();

    /// <summary>
    /// Starts as an empty List, so adding installments to a new instance needs no null check.
    /// </summary>
    public virtual ICollection<LojaVendaParcela> LojaVendaParcelas { get; set; } = new List<LojaVendaParcela>();

    public virtual LojaVendum LojaVendumNavigation { get; set; } = null!;
}
