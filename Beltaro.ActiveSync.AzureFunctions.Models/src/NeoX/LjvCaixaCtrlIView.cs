/*
 * Cash register session: long id, Beltaro and Melravia ids, terminal, branch, store and seller
 * codes, the opening time, a closing time that stays null while unset, and a long period.
 */
using System;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvCaixaCtrlIView
    {
        public long IdCaixaCtrl { get; set; }
        public int IdBeltaro { get; set; }
        public int IdMelravia { get; set; }
        public string CodTerminal { get; set; }
        public string CodigoFilial { get; set; }
        public string CodLoja { get; set; }
        public string CodVendedor { get; set; }
        public DateTime DataHoraAbertura { get; set; }
        public DateTime? DataHoraFechamento { get; set; }
        public long Periodo { get; set; }
    }
}
