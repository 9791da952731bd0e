/*
 * Records an import run by file name, description, user and two nullable times, DataImportacao and
 * DataProcessamento, and collects its FinImportacaoDoc rows in a set created empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_IMPORTACAO.
/// </summary>
public partial class FinImportacao
{
    public FinImportacao()
    {
        FinImportacaoDocs = new HashSet<FinImportacaoDoc>();
    }

    public int IdImportacao { get; set; }

    public DateTime? DataImportacao { get; set; }

    public DateTime? DataProcessamento { get; set; }

    public string? DescImportacao { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdUsuario { get; set; }

    public string? NomeArquivo { get; set; }

    /// <summary>
    /// FinContum keeps two further FinImportacaoDoc sets of its own.
    /// </summary>
    public virtual ICollection<FinImportacaoDoc> FinImportacaoDocs { get; set; }
}
