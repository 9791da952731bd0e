/*
 * Store code and description, with its branch and a list of integration links; the list starts
 * empty and the branch starts null.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvLojaView
{
    public LjvLojaView()
    {
        this.LjvLojaIntegracaoRel = new List<LjvLojaIntegracaoView>();
    }
    public string CodLoja { get; set; }
    public string DescLoja { get; set; }

    public List<LjvLojaIntegracaoView> LjvLojaIntegracaoRel { get; set; }

    public TbcFilialView TbcFilial { get; set; }
}
