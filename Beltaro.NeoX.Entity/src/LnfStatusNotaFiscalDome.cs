/*
 * Holds a status check for a fiscal note, with the returned status text, a verification flag and a
 * status key. It declares no navigation properties, and its note ids are plain ints, unlike the
 * long IdNotaFiscalSaida key.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_STATUS_NOTA_FISCAL_DOME.
    /// </summary>
    public partial class LnfStatusNotaFiscalDome
    {
        public long Id { get; set; }
        public int IdBeltaro { get; set; }
        public int IdNotaFiscalEntrada { get; set; }
        public int IdNotaFiscalSaida { get; set; }
        public long? IdAtendimentoDocFiscal { get; set; }
        public string StatusRetorno { get; set; }
        public bool StatusVerificacao { get; set; }
        public string ChaveStatus { get; set; }
    }
}
