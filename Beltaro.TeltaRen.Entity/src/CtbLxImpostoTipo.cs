/*
 * Describes one tax type: its rate, where it is generated (entry, exit, shop), collection limits
 * and apportionment settings. It refers to itself through IdImpostoApurar and holds reverse
 * collections for the accounts, exception items and shop fiscal-document taxes that point to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class CtbLxImpostoTipo
{
    public decimal? Aliquota { get; set; }

    public bool AliquotaFixa { get; set; }

    public bool GeraNaEntrada { get; set; }

    public bool GeraNaSaida { get; set; }

    public byte IdImposto { get; set; }

    public string Imposto { get; set; } = null!;

    public byte? Incidencia { get; set; }

    public bool AgregaAposDesconto { get; set; }

    public bool AgregaAposEncargo { get; set; }

    public string NomeTecnico { get; set; } = null!;

    public string? ObsImposto { get; set; }

    /// <summary>
    /// A self-reference. When set, it has the byte type of IdImposto, and IdImpostoApurarNavigation
    /// is that other CtbLxImpostoTipo. For example, if tax 5 has IdImpostoApurar 2, then tax 5
    /// appears in tax 2's InverseIdImpostoApurarNavigation.
    /// </summary>
    public byte? IdImpostoApurar { get; set; }

    public byte? CalculoDecimal { get; set; }

    public bool GeraNaLoja { get; set; }

    public decimal? ValorMinArrecadacao { get; set; }

    public bool ValidaValorParcela { get; set; }

    public byte? TipoApuracao { get; set; }

    public bool Inativo { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public int NroCasasDecimais { get; set; }

    public bool IndicaUfApuracao { get; set; }

    public string? TipoCalculoApuracao { get; set; }

    public decimal ValorMaxArrecadacao { get; set; }

    /// <summary>
    /// Same byte type, but it has no navigation.
    /// </summary>
    public byte? IdImpostoSomaApuracao { get; set; }

    public bool? CriadoUsuario { get; set; }

    public virtual ICollection<CtbContaPlano> CtbContaPlanos { get; set; }

    /// <summary>
    /// Starts null, unlike the four collections set in the constructor.
    /// </summary>
    public virtual ICollection<CtbExcecaoImpostoItem> CtbExcecaoImpostoItens { get; set; } = null!;

    public virtual CtbLxImpostoTipo? IdImpostoApurarNavigation { get; set; }

    public virtual ICollection<CtbLxImpostoTipo> InverseIdImpostoApurarNavigation { get; set; }

    public virtual ICollection<LojaCfSatImposto> LojaCfSatImpostos { get; set; }

    public virtual ICollection<LojaNotaFiscalImposto> LojaNotaFiscalImpostos { get; set; }

    public CtbLxImpostoTipo()
    {
        CtbContaPlanos = new HashSet<CtbContaPlano>();
        InverseIdImpostoApurarNavigation = new HashSet<CtbLxImpostoTipo>();
        LojaCfSatImpostos = new HashSet<LojaCfSatImposto>();
        LojaNotaFiscalImpostos = new HashSet<LojaNotaFiscalImposto>();
    }
}
