/*
 * Holds a code and description for one purpose within the environment IdAmbiente, with an IdServer
 * string and an optional DataParaTransferencia, scoped by IdBandeiraRede and IdMelravia.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_RESHOP_FINALIDADE.
    /// </summary>
    public partial class LjvReshopFinalidade
    {
        public string Codigo { get; set; }
        public DateTime? DataParaTransferencia { get; set; }
        public string Descricao { get; set; }
        public long IdAmbiente { get; set; }
        public int IdBandeiraRede { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdReshopFinalidade { get; set; }
        public string IdServer { get; set; }
    }
}
