/*
 * Represents one LjvGiftCard issued by an LjvGiftCardParceiro, with its card numbers,
 * DataCadastro, service and type strings, and the LjvGiftCardTransacao rows made on it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class LjvGiftCard
{
    public int IdBeltaro { get; set; }

    public int IdGiftCard { get; set; }

    public short IdGiftCardParceiro { get; set; }

    public string NumeroCartao { get; set; } = null!;

    /// <summary>
    /// NumeroCartao and NumeroCartaoCompleto are stored separately, and nothing in this class
    /// derives one from the other.
    /// </summary>
    public string NumeroCartaoCompleto { get; set; } = null!;

    public DateTime DataCadastro { get; set; }

    /// <summary>
    /// IdServicoParceiro is nullable and has no navigation here.
    /// </summary>
    public short? IdServicoParceiro { get; set; }

    public string NomeServicoParceiro { get; set; } = null!;

    public string TipoCartao { get; set; } = null!;

    public string TipoOperacao { get; set; } = null!;

    public virtual LjvGiftCardParceiro IdGiftCardParceiroNavigation { get; set; } = null!;

    public virtual ICollection<LjvGiftCardTransacao> LjvGiftCardTransacaos { get; set; } = new HashSet<LjvGiftCardTransacao>();
}
