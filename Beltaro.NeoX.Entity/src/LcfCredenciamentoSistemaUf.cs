/*
 * Holds one LCF_CREDENCIAMENTO_SISTEMA_UF row: a credential code for a Sistema and Versao with an
 * optional IdUf and a required DataCadastro, and no navigation properties.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_CREDENCIAMENTO_SISTEMA_UF.
/// </summary>
public partial class LcfCredenciamentoSistemaUf
{
    public int IdLcfCredenciamentoSistemaUf { get; set; }

    public string CodigoCredenciamento { get; set; } = null!;

    public DateTime DataCadastro { get; set; }

    public int? IdUf { get; set; }

    public bool Inativo { get; set; }

    public string Sistema { get; set; } = null!;

    public string Versao { get; set; } = null!;
}
