/*
 * Maps LX_FIN.FIN_ALINEA_CHEQUE, a lookup with a required description, an IndicaProcessoFinalizado
 * flag and two optional byte codes. The constructor starts its five collections of referring
 * cheque and import rows empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_ALINEA_CHEQUE.
/// </summary>
public partial class FinAlineaCheque
{
    public FinAlineaCheque()
    {
        FinImportacaoDocs = new HashSet<FinImportacaoDoc>();
        FinPagarCheques = new HashSet<FinPagarCheque>();
        FinPagarChequeMovs = new HashSet<FinPagarChequeMov>();
        FinReceberCheques = new HashSet<FinReceberCheque>();
        FinReceberChequeMovs = new HashSet<FinReceberChequeMov>();
    }

    /// <summary>
    /// Unlike every other entity alongside it, this class has no IdBeltaro column. Queries that
    /// filter those entities by that id cannot apply the same filter here.
    /// </summary>
    public int IdFinAlineaCheque { get; set; }

    public string DescAlineaCheque { get; set; } = null!;

    public bool IndicaProcessoFinalizado { get; set; }

    public byte? LxClassificacaoAlinea { get; set; }

    public byte? LxSituacaoDevolucao { get; set; }

    public virtual ICollection<FinImportacaoDoc> FinImportacaoDocs { get; set; }

    public virtual ICollection<FinPagarCheque> FinPagarCheques { get; set; }

    public virtual ICollection<FinPagarChequeMov> FinPagarChequeMovs { get; set; }

    public virtual ICollection<FinReceberCheque> FinReceberCheques { get; set; }

    public virtual ICollection<FinReceberChequeMov> FinReceberChequeMovs { get; set; }
}
