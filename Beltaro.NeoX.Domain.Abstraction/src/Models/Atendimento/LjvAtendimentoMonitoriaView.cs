/*
 * Holds one atendimento row with its optional payment and fiscal-document lists. The fiscal type
 * is wrapped in LxEnum over TipoFiscal, which is why the Enumerators namespace is imported.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Models.Atendimento;

public class LjvAtendimentoMonitoriaView
{
    public long IdAtendimento { get; set; }
    public string CodLoja { get; set; }
    public DateTime DataEmissao { get; set; }
    /// <summary>
    /// ValorTotal is nullable, so a missing total is null rather than 0.
    /// </summary>
    public decimal? ValorTotal { get; set; }
    public bool AtendimentoCancelado { get; set; }
    public DateTime DataCriacao { get; set; }
    public DateTime? DataAtualizacao { get; set; }
    public LxEnum<TipoFiscal> LxTipoFiscal { get; set; }
    /// <summary>
    /// Both lists may be null rather than empty, so callers must check before iterating.
    /// </summary>
    public List<LjvAtendimentoMonitoriaPgtoView>? LjvAtendimentoPgtos { get; set; }
    public List<LjvAtendimentoMonitoriaDocFiscalView>? LjvAtendimentoDocFiscais { get; set; }
}
