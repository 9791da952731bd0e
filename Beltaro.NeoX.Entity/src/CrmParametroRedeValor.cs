/*
 * Holds one parameter's string value for one TbcBandeiraRede. It is joined to CrmParametro through
 * IdParametro and to TbcBandeiraRede through IdBandeiraRede.
 */
namespace Beltaro.NeoX.Entity;

public class CrmParametroRedeValor
{
    public int IdBeltaro { get; set; }

    public int IdParametro { get; set; }

    public int IdBandeiraRede { get; set; }

    public string ValorParametroRede { get; set; } = null!;

    public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

    public virtual CrmParametro IdParametroNavigation { get; set; } = null!;
}
