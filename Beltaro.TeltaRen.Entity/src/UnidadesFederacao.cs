/*
 * Describes a Brazilian state by its Uf code and description, with nullable ICMS rates for
 * outgoing and incoming operations, and gathers the records that point to it. Every collection
 * starts as an empty HashSet, so it is not null on a new instance.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public partial class UnidadesFederacao
{
    public string Uf { get; set; } = null!;

    public decimal? IcmsSaida { get; set; }

    public decimal? IcmsEntrada { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string DescUf { get; set; } = null!;

    public string? UfGia { get; set; }

    public bool Inativo { get; set; }

    public int LxStatusRegistro { get; set; }

    /// <summary>
    /// CadastroCliFor refers to a state three times, for billing, delivery and main address, so
    /// each reference gets its own collection here, and a single record can appear in more than one
    /// of them.
    /// </summary>
    public virtual ICollection<CadastroCliFor> CadastroCliForCobrancaUfNavigations { get; set; } = new HashSet<CadastroCliFor>();

    public virtual ICollection<CadastroCliFor> CadastroCliForEntregaUfNavigations { get; set; } = new HashSet<CadastroCliFor>();

    public virtual ICollection<CadastroCliFor> CadastroCliForUfNavigations { get; set; } = new HashSet<CadastroCliFor>();

    public virtual ICollection<CtbExcecaoImposto> CtbExcecaoImpostos { get; set; } = new HashSet<CtbExcecaoImposto>();

    /// <summary>
    /// Opposite side of Transportadora.UfNavigation.
    /// </summary>
    public virtual ICollection<Transportadora> Transportadoras { get; set; } = new HashSet<Transportadora>();

    public virtual ICollection<ContatoEndereco> ContatoEnderecos { get; set; } = new HashSet<ContatoEndereco>();
}
