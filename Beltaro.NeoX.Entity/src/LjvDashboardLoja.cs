/*
 * Describes the device and app state of one LjvTerminal under one LjvLoja: equipment names, OS and
 * app versions, batch number and the time of last contact, plus an Ativo flag.
 */
using System;

namespace Beltaro.NeoX.Entity;

public class LjvDashboardLoja
{
    public int IdBeltaro { get; set; }

    public int IdDashboardLoja { get; set; }

    public int IdLoja { get; set; }

    public int IdTerminal { get; set; }

    public short TipoServico { get; set; }

    public bool TerminalMobile { get; set; }

    /// <summary>
    /// All seven string properties start as null through null! despite their non-nullable type, so
    /// each must be assigned before the object is read or stored.
    /// </summary>
    public string NomeTecnicoAplicativo { get; set; } = null!;

    public string NomeEquipamento { get; set; } = null!;

    public string FabricanteEquipamento { get; set; } = null!;

    public string ModeloEquipamento { get; set; } = null!;

    public string VersaoSo { get; set; } = null!;

    public string VersaoAplicativo { get; set; } = null!;

    public string NumeroLote { get; set; } = null!;

    public DateTime DataAtualizacaoLote { get; set; }

    public DateTime DataUltimaComunicacao { get; set; }

    public bool Ativo { get; set; }

    public short IdAplicativo { get; set; }

    public virtual LjvLoja IdLojaNavigation { get; set; } = null!;

    public virtual LjvTerminal IdTerminalNavigation { get; set; } = null!;
}
