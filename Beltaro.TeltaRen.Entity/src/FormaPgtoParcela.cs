/*
 * Holds one instalment of a payment condition: its days, percentage, optional administrator,
 * document type and plan setting, with a required link to its FormaPgto.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Instalment of a payment condition; CondicaoPgto and Parcela identify it.
/// </summary>
public partial class FormaPgtoParcela
{
    public string CondicaoPgto { get; set; } = null!;

    /// <summary>
    /// A byte, so the instalment number ranges from 0 to 255.
    /// </summary>
    public byte Parcela { get; set; }

    public int DiasParcela { get; set; }

    public decimal Porcentagem { get; set; }

    public string? CodigoAdministradora { get; set; }

    public int? LxTipoDocumento { get; set; }

    public int? VendaParcelamento { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual FormaPgto CondicaoPgtoNavigation { get; set; } = null!;
}
