/*
 * Holds one row combining Produto and Filial with IndicadorCfop, TributOrigem and TipoItemSped
 * values, plus an int Id that is 0 until set; it has no navigation properties.
 */
#nullable disable
using Beltaro.TeltaRen.Entity;
namespace Beltaro.TeltaRen.Entity;

public class ProdutosIndicadorCfop
{
    public string Produto { get; set; }
    public string Filial { get; set; }
    public byte? IndicadorCfop { get; set; }
    public string TributOrigem { get; set; }
    public DateTime? DataParaTransferencia { get; set; }
    public string TipoItemSped { get; set; }
    public int LxStatusRegistro { get; set; }
    public int Id { get; set; }
}
