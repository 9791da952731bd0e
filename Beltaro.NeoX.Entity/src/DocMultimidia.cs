/*
 * Maps DOC_MULTIMIDIA in the OMNI_LOTE_DOC_MULTIMIDIA schema, one stored document keyed by the
 * Guid UidDocumento. A document belongs to a DocClassificador and may name another DocMultimidia
 * as its base through UidDocBaseGerador. DocMultimidiaTabela rows link it to rows of other tables.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table OMNI_LOTE_DOC_MULTIMIDIA.DOC_MULTIMIDIA.
/// </summary>
public partial class DocMultimidia
{
    public DocMultimidia()
    {
        InverseUidDocBaseGeradorNavigation = new HashSet<DocMultimidia>();
        DocMultimidiaTabelas = new HashSet<DocMultimidiaTabela>();
    }

    public Guid UidDocumento { get; set; }

    /// <summary>
    /// Conteudo and Thumbnail are whole byte arrays on the entity, so querying full rows without a
    /// projection brings both blobs into memory.
    /// </summary>
    public byte[]? Conteudo { get; set; }

    public DateTime DataCriacao { get; set; }

    public string? DescDocumento { get; set; }

    public string? CodArtigo { get; set; }

    public int? NumeroFoto { get; set; }

    public int IdDocClassificador { get; set; }

    public int IdBeltaro { get; set; }

    public byte? LxTipoDocumento { get; set; }

    public byte? LxTipoExtensao { get; set; }

    public byte? LxTipoMidia { get; set; }

    public string? NomeArquivo { get; set; }

    public string? Obs { get; set; }

    public string? ObsDoc { get; set; }

    public int? TamanhoMidia { get; set; }

    public byte[]? Thumbnail { get; set; }

    public string? TipoConteudoHttp { get; set; }

    public Guid? UidDocBaseGerador { get; set; }

    public string? Url { get; set; }

    public string? XmlMapeamento { get; set; }

    public virtual DocClassificador IdDocClassificadorNavigation { get; set; } = null!;

    /// <summary>
    /// Self-reference: this navigation points to the base document.
    /// InverseUidDocBaseGeradorNavigation holds the documents whose UidDocBaseGerador equals this
    /// UidDocumento.
    /// </summary>
    public virtual DocMultimidia? UidDocBaseGeradorNavigation { get; set; }

    public virtual ICollection<DocMultimidia> InverseUidDocBaseGeradorNavigation { get; set; }

    public virtual ICollection<DocMultimidiaTabela> DocMultimidiaTabelas { get; set; }
}
