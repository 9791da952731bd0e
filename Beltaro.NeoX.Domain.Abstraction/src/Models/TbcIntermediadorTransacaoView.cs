/*
 * CNPJ and name of a transaction intermediary; both invoice headers refer to this type.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class TbcIntermediadorTransacaoView
{
    public TbcIntermediadorTransacaoView() { }

    public string CnpjIntermediador { get; set; }
    public string NomeIntermediador { get; set; }
}
