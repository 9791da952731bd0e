namespace Beltaro.NeoX.Domain.Abstraction.Commands;

/// <summary>
/// Fiscal item of a product.
/// </summary>
public class AddPrdItemFiscalCommand
{
    /// <summary>
    /// Indicador Unidade de Medida
    /// </summary>
    public string CodUnidadeMedida { get; set; } = default!;

    /// <summary>
    /// Indicador valor Inativo
    /// </summary>
    public bool IndicaInativo { get; set; }

    /// <summary>
    /// Indicador código de Finalidade
    /// <remarks>
    /// Finalidades Disponíveis:
    /// <list type="number">
    /// <item>
    /// <term>IdFinalidade = 0</term>
    /// <description>Venda</description>
    /// </item>
    /// <item>
    /// <term>IdFinalidade = 1</term>
    /// <description>Ativo Imobilizado</description>
    /// </item>
    /// <item>
    /// <term>IdFinalidade = 2</term>
    /// <description>Material de Uso</description>
    /// </item>
    /// <item>
    /// <term>IdFinalidade = 3</term>
    /// <description>Insumo de Serviço</description>
    /// </item>
    /// <item>
    /// <term>IdFinalidade = 4</term>
    /// <description>Industrialização</description>
    /// </item>
    /// </list>
    /// </remarks>
    /// </summary>
    public short IdFinalidade { get; set; }

    /// <summary>
    /// Descrição da Finalidade
    /// <example>
    /// Exemplo:
    /// <para>Venda</para>
    /// </example>
    /// </summary>
    public string DescFinalidade { get; set; } = default!;

    /// <summary>
    /// Código SKU do item fiscal
    /// </summary>
    public string CodItemFiscal { get; set; } = default!;

    /// <summary>
    /// Código de Barra Gtin do item fiscal
    /// </summary>
    public string CodBarraGtin { get; set; } = default!;

    /// <summary>
    /// Descrição do item fiscal
    /// </summary>
    public string DescItemFiscal { get; set; } = default!;

    /// <summary>
    /// Id da Origem da Mercadoria
    /// </summary>
    public byte IdOrigemMercadoria { get; set; }

    /// <summary>
    /// Código da Classificação Fiscal
    /// </summary>
    public string CodClassifFiscal { get; set; } = default!;

    /// <summary>
    /// Id do CEST do item fiscal
    /// </summary>
    public int? IdCest { get; set; } = default!;

    /// <summary>
    /// Indicador do tipo da mercadoria
    /// </summary>
    public string LxIndicadorMercadoria { get; set; } = default!;

    /// <summary>
    /// Identificador do Artigo do ERP origem
    /// </summary>
    public int? ExIdArtigo { get; set; }

    /// <summary>
    /// Identificador Beltaro na Origem
    /// </summary>
    public int? ExIdBeltaroOrigem { get; set; }

    /// <summary>
    /// Indicador se o item pertence ao estoque
    /// </summary>
    public bool IndicaItemEstoque { get; set; }

    /// <summary>
    /// Indicador de Número de Série
    /// </summary>
    public bool IndicaNumeroSerie { get; set; }

    /// <summary>
    /// Indicador do tipo do item fiscal
    /// <remarks>
    /// Tipos Disponíveis:
    /// <list type="number">
    /// <item>
    /// <term>LxTipoItemFiscal = 0</term>
    /// <description>Produto</description>
    /// </item>
    /// <item>
    /// <term>LxTipoItemFiscal = 1</term>
    /// <description>Serviço</description>
    /// </item>
    /// </list>
    /// </remarks>
    /// </summary>
    public byte LxTipoItemFiscal { get; set; }
}
