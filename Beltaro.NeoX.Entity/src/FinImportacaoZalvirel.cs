/*
 * Holds one import record together with the FinImportacaoZalvirelMovimento rows that belong to it,
 * exposed through the collection at the end.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_IMPORTACAO_ZALVIREL.
/// </summary>
public partial class FinImportacaoZalvirel
{
    public FinImportacaoZalvirel()
    {
        // Starts the collection as an empty HashSet so rows can be added to a new instance before
        // saving without a null check.
        FinImportacaoZalvirelMovimentos = new HashSet<FinImportacaoZalvirelMovimento>();
    }

    public int IdImportacaoZalvirel { get; set; }

    public string? ArquivoOrigem { get; set; }

    public DateTime? DataImportacao { get; set; }

    public string? DescImportacao { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdUsuario { get; set; }

    public string? NomeArquivoOrigem { get; set; }

    public string? ScriptBanco { get; set; }

    public virtual ICollection<FinImportacaoZalvirelMovimento> FinImportacaoZalvirelMovimentos { get; set; }
}
