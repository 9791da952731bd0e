/*
 * Deposit code and description tied to a branch, a store, an economic group and a head branch. All
 * four start as empty views, so Filial and Matriz are separate TbcFilialView objects.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class StkDepositoView
{
    public StkDepositoView()
    {
        this.Filial = new();
        this.Loja = new();
        this.Empresa = new();
        this.Matriz = new();
    }
    public string? CodDeposito { get; set; }

    public string? DescDeposito { get; set; }

    public TbcFilialView Filial { get; set; }

    public LjvLojaView Loja { get; set; }

    public TbcGrupoEconomicoView Empresa { get; set; }

    public TbcFilialView Matriz { get; set; }
}
