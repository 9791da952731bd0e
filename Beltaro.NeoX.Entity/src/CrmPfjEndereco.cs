/*
 * Maps LX_CRM.CRM_PFJ_ENDERECO, one address owned by a CrmPfj through the long IdCrmPfj.
 * Logradouro is the only required text column.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_PFJ_ENDERECO.
/// </summary>
public partial class CrmPfjEndereco
{
    /// <summary>
    /// Both collections start empty. LjvPedidoEntrega refers to an address through two separate
    /// keys, IdEnderecoCobranca and IdEnderecoEntrega going by the navigation names, and EF Core
    /// needs one inverse collection per key. A single address can appear in both collections.
    /// </summary>
    public CrmPfjEndereco()
    {
        LjvPedidoEntregaIdEnderecoCobrancaNavigations = new HashSet<LjvPedidoEntrega>();
        LjvPedidoEntregaIdEnderecoEntregaNavigations = new HashSet<LjvPedidoEntrega>();
    }

    public int IdEndereco { get; set; }

    public string? Bairro { get; set; }

    public string? Cep { get; set; }

    public string? Cidade { get; set; }

    public string? Complemento { get; set; }

    public string? DescPais { get; set; }

    public string? DescUf { get; set; }

    public int? IdCep { get; set; }

    public long IdCrmPfj { get; set; }

    public int IdBeltaro { get; set; }

    public string? IdentificacaoUsuario { get; set; }

    public bool? Inativo { get; set; }

    /// <summary>
    /// Latitude and Longitude are independent nullable decimals, so a row can hold one without the
    /// other.
    /// </summary>
    public decimal? Latitude { get; set; }

    public string Logradouro { get; set; } = null!;

    public decimal? Longitude { get; set; }

    public byte? LxTipoEndereco { get; set; }

    public byte? LxTipoLogradouro { get; set; }

    public string? Numero { get; set; }

    public string? ObsEndereco { get; set; }

    public virtual CrmPfj IdCrmPfjNavigation { get; set; } = null!;

    public virtual ICollection<LjvPedidoEntrega> LjvPedidoEntregaIdEnderecoCobrancaNavigations { get; set; }

    public virtual ICollection<LjvPedidoEntrega> LjvPedidoEntregaIdEnderecoEntregaNavigations { get; set; }
}
