/*
 * Plain data holder for a salesperson, with an optional home store and the orders, payments and
 * sale links that name this person.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Salesperson or cashier of the stores; Vendedor is the code.
/// </summary>
public partial class LojaVendedore
{
    public string Vendedor { get; set; } = null!;

    /// <summary>
    /// Nullable, so a person need not belong to one store; CodigoFilialNavigation follows this
    /// field.
    /// </summary>
    public string? CodigoFilial { get; set; }

    public string? NomeVendedor { get; set; }

    public string? Cpf { get; set; }

    public bool Inativo { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual LojasVarejo? CodigoFilialNavigation { get; set; }

    public virtual ICollection<LojaPedido> LojaPedidos { get; set; } = new List<LojaPedido>();

    public virtual ICollection<LojaVendaPgto> LojaVendaPgtos { get; set; } = new List<LojaVendaPgto>();

    public virtual ICollection<LojaVendaVendedore> LojaVendaVendedores { get; set; } = new List<LojaVendaVendedore>();
}
