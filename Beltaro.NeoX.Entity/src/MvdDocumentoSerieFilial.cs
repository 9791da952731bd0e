/*
 * Pairs one MvdDocumentoSerie with one TbcFilial, carrying that pair's current number and an
 * Inativo flag.
 */
namespace Beltaro.NeoX.Entity;

public class MvdDocumentoSerieFilial
{
    public int IdBeltaro { get; set; }

    public int IdMvdDocumentoSerieFilial { get; set; }

    public int IdDocSerie { get; set; }

    public int IdFilialPfj { get; set; }

    public int? ExIdBeltaro { get; set; }

    public int? ExIdLoja { get; set; }

    public int? ExIdTerminal { get; set; }

    /// <summary>
    /// Non-nullable, so a new instance starts at 0, unlike the nullable counter on
    /// MvdDocumentoSequencialMelravia.
    /// </summary>
    public long NumeroAtual { get; set; }

    public bool Inativo { get; set; }

    public virtual MvdDocumentoSerie DocumentoSerie { get; set; } = null!;

    public virtual TbcFilial Filial { get; set; } = null!;
}
