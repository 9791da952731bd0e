/*
 * Holds one received document as raw JSON with its status, message and required hash key. Unlike
 * its neighbours it declares no navigation properties, so IdBeltaro and IdMelravia are plain
 * values here.
 */
using System;

namespace Beltaro.NeoX.Entity;

public partial class LjvIntegracaoPedidoPdv
{
    public int IdIntegracaoPedidoPdv { get; set; }

    public int IdBeltaro { get; set; }

    public int IdMelravia { get; set; }

    public DateTime DataRecebimento { get; set; }

    public DateTime? DataProcessamento { get; set; }

    public string? JsonDocumento { get; set; }

    public string? Mensagem { get; set; }

    public byte? LxStatusIntegracao { get; set; }

    public string ChaveHash { get; set; } = null!;
}
