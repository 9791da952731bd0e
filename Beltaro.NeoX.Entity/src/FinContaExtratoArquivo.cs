/*
 * Records a file by NomeArquivo, DataImportacao and optional IdUsuario; it holds no collection of
 * FinContaExtrato rows, which point here only through their own nullable IdContaExtratoArquivo.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTA_EXTRATO_ARQUIVO.
/// </summary>
public partial class FinContaExtratoArquivo
{
    public int IdContaExtratoArquivo { get; set; }

    public DateTime? DataImportacao { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdUsuario { get; set; }

    public string? NomeArquivo { get; set; }
}
