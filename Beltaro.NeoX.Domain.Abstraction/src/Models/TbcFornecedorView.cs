/*
 * Supplier code, name and CNPJ/CPF, with licensed, inactive and product-supplier flags that read
 * false when unmapped.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class TbcFornecedorView
{
    public TbcFornecedorView() { }

    public string? CodigoFornecedor { get; set; }

    public string? NomeFornecedor { get; set; }

    public string? CnpjCpf { get; set; }

    public bool IndicaLicenciado { get; set; }

    public bool Inativo { get; set; }

    public bool IndicaFornecedorProdutos { get; set; }
}
