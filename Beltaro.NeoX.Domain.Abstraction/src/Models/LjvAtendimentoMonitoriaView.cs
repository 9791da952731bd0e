using System.Text.Json.Serialization;
using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

/// <summary>
/// View sobre dados da venda trazido da PDV e DOC FISCAL.
/// </summary>
public class LjvAtendimentoMonitoriaView
{
    /// <summary>
    /// Id de atendimento.
    /// </summary>
    [JsonPropertyName("Id_Atendimento")]
    public long IdAtendimento { get; set; }
    
    /// <summary>
    /// Código da loja.
    /// </summary>
    [JsonPropertyName("Codigo_Loja")]
    public string? CodLoja { get; set; }
    
    /// <summary>
    /// Data de emissão.
    /// </summary>
    [JsonPropertyName("Data_Emissao")]
    public DateTime DataEmissao { get; set; }
    
    /// <summary>
    /// Valor total da venda.
    /// </summary>
    [JsonPropertyName("Valor_Total_Venda")]
    public decimal? ValorTotal { get; set; }
    
    /// <summary>
    /// Atendimento cancelado.
    /// </summary>
    [JsonPropertyName("Atendimento_Cancelado")]
    public bool AtendimentoCancelado { get; set; }
    
    /// <summary>
    /// Data de criação.
    /// </summary>
    [JsonPropertyName("Data_Hora_Criacao")]
    public DateTime DataCriacao { get; set; }
    
    /// <summary>
    /// Data de atualização.
    /// </summary>
    [JsonPropertyName("Ultima_Atualizacao")]
    public DateTime? DataAtualizacao { get; set; }

    /// <summary>
    /// Tipo fiscal do atendimento.
    /// </summary>
    [JsonPropertyName("Lx_Tipo_Fiscal")]
    public LxEnum<TipoFiscal> LxTipoFiscal { get; set; }
    
    /// <summary>
    /// Payment records of this transaction. With no JsonPropertyName attribute, the JSON key is the
    /// property name itself unless the serializer options set a naming policy. The list stays null
    /// when the key is absent, so callers must check for null as well as for an empty list.
    /// </summary>
    public List<LjvAtendimentoMonitoriaPgtoView>? LjvAtendimentoPgtos { get; set; }
    
    /// <summary>
    /// Fiscal-document records of this transaction. Like the payments list, the key is the property
    /// name as-is, and the list can be null.
    /// </summary>
    public List<LjvAtendimentoMonitoriaDocFiscalView>? LjvAtendimentoDocFiscais { get; set; }
}
