using System;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// (Vide dicionário NeoX) Tabela associativa que permite que um perfil possua permissões (de execução, navegação e relacionamento) em cada objeto do produto (Business Object, Regras ou Layout) a que possuir acesso. Este é um relacionamento 1 para N, sendo que, ao definir como NULL o campo de Tag da tabela TCS_TRANSACAO_TAG, podemos permitir que tal objeto esteja disponível em qualquer ponto do produto, desde que o objeto esteja acessível a partir de qualquer transação do produto, através de TCS_TRANSACAO_DEPENDENTE. Informações também são duplicadas quando o perfil de acesso é usuário(Vide tabela CONFIG_USUARIO_OBJETO_PERMISSAO).
/// </summary>
public partial class TcsObjetoPermissao
{
    /// <summary>
    /// Uses int while the other keys in this model use long, so the identity range is smaller here.
    /// </summary>
    public int IdTcsObjetoPermissao { get; set; }

    public long IdObjeto { get; set; }

    /// <summary>
    /// Nullable together with IdUsuario, so a permission row can belong to a profile, to a user, or
    /// to both.
    /// </summary>
    public long? IdPerfil { get; set; }

    public long? IdUsuario { get; set; }

    public int IdBeltaro { get; set; }

    /// <summary>
    /// Ties the permission to one specific content version of the object, not only to the object.
    /// </summary>
    public long IdObjetoConteudo { get; set; }

    /// <summary>
    /// Stays null when IdPerfil is null.
    /// </summary>
    public virtual TcsPerfil? IdPerfilNavigation { get; set; }

    public virtual TcsUsuario? IdUsuarioNavigation { get; set; }
}
