/*
 * Records one transaction on an LjvGiftCard: its LxTipoTransacao, time and value, the
 * original-transaction reference, the reply and authorization data, Nsu values and confirmation.
 * It has optional LjvLoja, LjvVendedor, CrmPfj and LjvAtendimento links and a list of
 * LjvGiftCardDadoAdicional rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class LjvGiftCardTransacao
{
    public int IdBeltaro { get; set; }

    public int IdGiftCardTransacao { get; set; }

    public int IdGiftCard { get; set; }

    /// <summary>
    /// IdLoja, IdVendedor, IdCrmPfj and IdAtendimento are nullable and match nullable navigations,
    /// so a transaction can exist with none of them.
    /// </summary>
    public int? IdLoja { get; set; }

    public int? IdVendedor { get; set; }

    public long? IdCrmPfj { get; set; }

    public string NumeroAtendimento { get; set; } = null!;

    public byte LxTipoTransacao { get; set; }

    public DateTime DataHoraTransacao { get; set; }

    public decimal? ValorTransacao { get; set; }

    /// <summary>
    /// The original-transaction fields and the reply and authorization fields are all nullable, so
    /// each may be absent.
    /// </summary>
    public string? CodigoTransacaoOriginal { get; set; }

    public DateTime? DataHoraTransacaoOriginal { get; set; }

    public int? CodigoRetorno { get; set; }

    public string? MensagemRetorno { get; set; }

    public string? CodigoAutorizacao { get; set; }

    public DateTime? DataHoraAutorizacao { get; set; }

    /// <summary>
    /// A bool defaults to false, so a new instance reads as unconfirmed until this is set.
    /// </summary>
    public bool TransacaoConfirmada { get; set; }

    public byte? StatusCartao { get; set; }

    public string? Nsu { get; set; }

    /// <summary>
    /// NsuHost is non-nullable with null!, while Nsu is string?, so only Nsu is typed as optional.
    /// </summary>
    public string NsuHost { get; set; } = null!;

    public string? ProtocoloOffline { get; set; }

    public long? IdAtendimento { get; set; }

    public virtual LjvAtendimento? IdAtendimentoNavigation { get; set; }

    public virtual CrmPfj? IdCrmPfjNavigation { get; set; }

    public virtual LjvGiftCard IdGiftCardNavigation { get; set; } = null!;

    public virtual LjvLoja? IdLojaNavigation { get; set; }

    public virtual LjvVendedor? IdVendedorNavigation { get; set; }

    public virtual ICollection<LjvGiftCardDadoAdicional> LjvGiftCardDadoAdicionals { get; set; } = new HashSet<LjvGiftCardDadoAdicional>();
}
