/*
 * A mutable data record with no behaviour of its own. CodigoAdministradora is its only string that
 * is not nullable. Most scalar fields are nullable, and one collection property links it to
 * LojaVendaParcela objects. Callers read and assign the properties directly, and no property
 * depends on another.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class AdministradorasCartao
{
    /// <summary>
    /// The null! initialiser only silences the nullable-reference warning. A freshly constructed
    /// instance still holds null here until a caller assigns a value.
    /// </summary>
    public string CodigoAdministradora { get; set; } = null!;

    public string? Administradora { get; set; }

    /// <summary>
    /// Nullable decimal, so "not set" (null) is kept apart from an explicit 0.
    /// </summary>
    public decimal? TaxaAdministracao { get; set; }

    public int? DiaAcerto { get; set; }

    public string? CartaoTelefone { get; set; }

    public string? CartaoNossoNum { get; set; }

    public string? CartaoTelVoz { get; set; }

    /// <summary>
    /// Unlike the nullable numeric fields around it, this int has no null state and reads 0 on a
    /// new instance. The bools that follow likewise read false.
    /// </summary>
    public int CartaoPreParcelas { get; set; }

    public bool AceitaParcelamento { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public short? ParcelasJurosLoja { get; set; }

    public short? TipoCartao { get; set; }

    public int? DiasEntreParcelas { get; set; }

    public short? ParcelasMesFechado { get; set; }

    public short? SugestaoParcelamento { get; set; }

    public string? RedeControladora { get; set; }

    public string? LxCodAdministradora { get; set; }

    public bool Inativo { get; set; }

    public string? CodClifor { get; set; }

    public string? CodigoBandeira { get; set; }

    public string? TipoProduto { get; set; }

    public bool? IndicaVencimentoFixo { get; set; }

    public string? CodRedeControladora { get; set; }

    public bool IndicaCalculoApresentacao { get; set; }

    public int LxStatusRegistro { get; set; }

    public short? CodCredenciadora { get; set; }

    public string? CodAdmLinxpay { get; set; }

    public byte? ModalidadeQr { get; set; }

    public bool IndicaMarketplace { get; set; }

    /// <summary>
    /// Starts as an empty HashSet, so a new instance can take elements without a null check. Adding
    /// an element the set already considers equal leaves it unchanged.
    /// </summary>
    public virtual ICollection<LojaVendaParcela> LojaVendaParcelas { get; set; } = new HashSet<LojaVendaParcela>();
}
