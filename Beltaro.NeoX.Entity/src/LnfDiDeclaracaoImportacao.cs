/*
 * Holds the header of one import declaration and the collection of its LnfDiAdicao rows, which the
 * constructor starts empty. The class has no navigation to any party or UF row, only their integer
 * keys.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_DI_DECLARACAO_IMPORTACAO: an import declaration (DI) and its additions.
    /// </summary>
    public partial class LnfDiDeclaracaoImportacao
    {
        public LnfDiDeclaracaoImportacao()
        {
            LnfDiAdicaos = new HashSet<LnfDiAdicao>();
        }

        public int IdDeclaracaoImportacao { get; set; }
        public int IdBeltaro { get; set; }
        public string NumeroDi { get; set; }
        /// <summary>
        /// DataRegistroDi is the only required date; the other three dates are nullable.
        /// </summary>
        public DateTime DataRegistroDi { get; set; }
        public DateTime? DataDesembaraco { get; set; }
        public DateTime? DataChegada { get; set; }
        public DateTime? DataEmbarque { get; set; }
        public string LocalDesembaraco { get; set; }
        public int? IdUfDesembaraco { get; set; }
        public int? IdPfjExportador { get; set; }
        /// <summary>
        /// IdPfjAdquirente is the only required party key; IdPfjExportador and both UF keys accept
        /// null.
        /// </summary>
        public int IdPfjAdquirente { get; set; }
        public int? IdUfAdquirente { get; set; }
        public byte LxDiTipoTransporte { get; set; }
        public byte LxDiTipoIntermedio { get; set; }
        public byte LxDiTipoDeclaracao { get; set; }
        public byte LxDiLocalExecucao { get; set; }
        public decimal? ValorAfrmm { get; set; }

        public virtual ICollection<LnfDiAdicao> LnfDiAdicaos { get; set; }
    }
}
