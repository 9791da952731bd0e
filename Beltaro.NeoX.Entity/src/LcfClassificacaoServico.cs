/*
 * Maps a CodServico to an optional LcfClassificacaoFiscal and an optional municipality id, and
 * lists the LnfNotaFiscalItemEntrada and LnfNotaFiscalItemSaida rows that use it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_CLASSIFICACAO_SERVICO.
/// </summary>
public partial class LcfClassificacaoServico
{
    public LcfClassificacaoServico()
    {
        LnfNotaFiscalItemEntrada = new HashSet<LnfNotaFiscalItemEntrada>();
        LnfNotaFiscalItemSaida = new HashSet<LnfNotaFiscalItemSaida>();
    }

    public int IdClassifFiscalServicoMun { get; set; }

    public string CodServico { get; set; } = null!;

    public short? IdClassifFiscal { get; set; }

    /// <summary>
    /// Plain nullable key with no GeoMunicipio navigation, so the municipality is not loaded along
    /// with this row.
    /// </summary>
    public int? IdMunicipio { get; set; }

    public virtual LcfClassificacaoFiscal? IdClassifFiscalNavigation { get; set; }

    public virtual ICollection<LnfNotaFiscalItemEntrada> LnfNotaFiscalItemEntrada { get; set; }

    public virtual ICollection<LnfNotaFiscalItemSaida> LnfNotaFiscalItemSaida { get; set; }
}
