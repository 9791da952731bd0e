/*
 * Maps DOC_MULTIMIDIA_TABELA, linking one DocMultimidia, through its required navigation, to a row
 * of another table named by UidTabela and identified by IdChave and UidChave. It also carries an
 * int OrdemApresentacao.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table OMNI_LOTE_DOC_MULTIMIDIA_TABELA.DOC_MULTIMIDIA_TABELA.
/// </summary>
public partial class DocMultimidiaTabela
{
    public Guid UidDocumento { get; set; }

    public int IdChave { get; set; }

    public Guid UidChave { get; set; }

    public Guid UidTabela { get; set; }

    public int IdBeltaro { get; set; }

    public int OrdemApresentacao { get; set; }

    public virtual DocMultimidia UidDocumentoNavigation { get; set; } = null!;
}
