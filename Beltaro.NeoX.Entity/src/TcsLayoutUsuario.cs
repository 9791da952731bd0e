/*
 * Links one TcsUsuario to one TcsLayout, using the layout's IdObjetoConteudo as the key.
 */
namespace Beltaro.NeoX.Entity;

public class TcsLayoutUsuario
{
    public long IdUsuario { get; set; }

    public long IdObjetoConteudo { get; set; }

    public int IdBeltaro { get; set; }

    public virtual TcsLayout IdObjetoConteudoNavigation { get; set; }

    public virtual TcsUsuario IdUsuarioNavigation { get; set; }
}
