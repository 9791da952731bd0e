/*
 * Links one TcsPerfil to one TcsLayout; its IdObjetoConteudo points to the layout, not directly to
 * the content object.
 */
namespace Beltaro.NeoX.Entity;

public class TcsLayoutPerfil
{
    public long IdPerfil { get; set; }

    public long IdObjetoConteudo { get; set; }

    public int IdBeltaro { get; set; }

    public virtual TcsLayout IdObjetoConteudoNavigation { get; set; }

    public virtual TcsPerfil IdPerfilNavigation { get; set; }
}
