/*
 * Supplier data carried by EntradasCommand and LojaNotaFiscalCommand, with registration details
 * nested in CadastroCliFor, which is null until set. The supply-type flags and Inativo are plain
 * bools that read false when unset, and DiasDescontoVencimento and DescontoVencimento read 0.
 */
using System;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class FornecedorCommand
{
    public string FornecedorNome { get; set; }

    public string CentroCusto { get; set; }

    public string Tipo { get; set; }

    public string SubtipoFornecedor { get; set; }

    public string CodFornecedor { get; set; }

    public string CondicaoPgto { get; set; }

    public string CgcCpf { get; set; }

    public bool ForneceMateriais { get; set; }

    public bool ForneceProdAcab { get; set; }

    public bool ForneceMatConsumo { get; set; }

    public bool Beneficiador { get; set; }

    public bool ForneceOutros { get; set; }

    public string Moeda { get; set; }

    public bool Inativo { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public short? Licenciado { get; set; }

    /// <summary>
    /// LicendiadoRoyalties and LicenciadoRoyalties are two distinct properties, each bound by its
    /// own name when serialized.
    /// </summary>
    public decimal? LicendiadoRoyalties { get; set; }

    public string ContaContabil { get; set; }

    public string CtbContaContabil { get; set; }

    public decimal? LicenciadoRoyalties { get; set; }

    /// <summary>
    /// CqforClassificacao is nullable while IndicaCqfor is a plain bool; nothing here requires one
    /// when the other is set.
    /// </summary>
    public int? CqforClassificacao { get; set; }

    public bool IndicaCqfor { get; set; }

    public int DiasDescontoVencimento { get; set; }

    public decimal DescontoVencimento { get; set; }

    public decimal? ValorMinimoPedido { get; set; }

    public bool? IndicaTransportadora { get; set; }

    public bool IndicaMarkdown { get; set; }
    public virtual CadastroCliForCommand CadastroCliFor { get; set; }
}
