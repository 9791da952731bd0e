/*
 * Maps one integration system by code, description and inactive flag, with navigation collections
 * to the price table, article and store integration records that refer to it.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public partial class TcsSistemaIntegracao
{
    public TcsSistemaIntegracao()
    {
        // Starts as an empty set, so article links can be added to a new instance right away.
        PrdArtigoIntegracaoList = new HashSet<PrdArtigoIntegracao>();
    }

    public int IdSistemaIntegracao { get; set; }

    public string CodSistemaIntegracao { get; set; } = null!;

    public string DescSistemaIntegracao { get; set; } = null!;

    public bool Inativo { get; set; }

    public virtual ICollection<PrdTabelaPrecoIntegracao> PrdTabelaPrecoIntegracaoList { get; set; }

    public virtual ICollection<PrdArtigoIntegracao> PrdArtigoIntegracaoList { get; set; }

    public virtual ICollection<LjvLojaIntegracao> LjvLojaIntegracaoList { get; set; }
}
