/*
 * Holds one integration record with a required ChaveHash, the document as JSON text, receipt and
 * processing times, and a nullable status byte with a message. It has no navigation properties, so
 * EF Core loads nothing related with it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_INTEGRACAO_DOC_FINANCEIRO.
/// </summary>
public partial class FinIntegracaoDocFinanceiro
{
    public int IdFinIntegracaoDocFinanceiro { get; set; }

    public string ChaveHash { get; set; } = null!;

    public string? CnpjFilial { get; set; }

    public DateTime? DataProcessamento { get; set; }

    public DateTime? DataRecebimento { get; set; }

    public int IdBeltaro { get; set; }

    public string? JsonDocumento { get; set; }

    public byte? LxStatusIntegracaoDocFinanceiro { get; set; }

    public string? Mensagem { get; set; }

    public int? NfNumero { get; set; }

    public string? NfSerie { get; set; }

    public string? Parcela { get; set; }

    public string? TipoPagamento { get; set; }
}
