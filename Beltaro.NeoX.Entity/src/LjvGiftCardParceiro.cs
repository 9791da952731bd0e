/*
 * Holds one LjvGiftCardParceiro: its LxGiftCardParceiro byte, name, EnderecoServico, and default
 * login, password and lojista code. It lists its EANs, per-LjvLoja access rows and issued cards.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class LjvGiftCardParceiro
{
    public int IdBeltaro { get; set; }

    public short IdGiftCardParceiro { get; set; }

    public byte LxGiftCardParceiro { get; set; }

    public string NomeParceiro { get; set; } = null!;

    public string EnderecoServico { get; set; } = null!;

    /// <summary>
    /// These default credentials are non-nullable strings starting as null!, while
    /// LjvGiftCardParceiroAcesso keeps nullable per-LjvLoja values of the same kind.
    /// </summary>
    public string LoginAcessoPadrao { get; set; } = null!;

    public string SenhaAcessoPadrao { get; set; } = null!;

    public string CodigoLojistaPadrao { get; set; } = null!;

    public virtual ICollection<LjvGiftCardEan> LjvGiftCardEans { get; set; } = new HashSet<LjvGiftCardEan>();

    public virtual ICollection<LjvGiftCardParceiroAcesso> LjvGiftCardParceiroAcessos { get; set; } = new HashSet<LjvGiftCardParceiroAcesso>();

    public virtual ICollection<LjvGiftCard> LjvGiftCards { get; set; } = new HashSet<LjvGiftCard>();
}
