/*
 * Plain data holder for a country and for the customer and supplier records that refer to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Country; CodPais is the code.
/// </summary>
public partial class Pais
{
    public string CodPais { get; set; } = null!;

    public string DescricaoPais { get; set; } = null!;

    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// There are three collections, one for each country reference on CadastroCliFor: billing,
    /// delivery and the unprefixed one.
    /// </summary>
    public virtual ICollection<CadastroCliFor> CadastroCliForCobrancaPaisNavigations { get; set; } = new List<CadastroCliFor>();

    public virtual ICollection<CadastroCliFor> CadastroCliForEntregaPaisNavigations { get; set; } = new List<CadastroCliFor>();

    public virtual ICollection<CadastroCliFor> CadastroCliForPaisNavigations { get; set; } = new List<CadastroCliFor>();
}
