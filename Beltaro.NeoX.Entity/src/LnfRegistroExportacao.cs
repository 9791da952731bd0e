/*
 * Holds export registration details: the registration and memo numbers, bill of lading number,
 * type and date, drawback act, nature code, destination country, and the registration and
 * averbação dates. It is optionally linked to an export declaration.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_REGISTRO_EXPORTACAO.
    /// </summary>
    public partial class LnfRegistroExportacao
    {
        /// <summary>
        /// The outbound notes that carry this id in IdRegistroExportacao are listed here; the
        /// constructor starts the set empty.
        /// </summary>
        public LnfRegistroExportacao()
        {
            LnfNotaFiscalSaida = new HashSet<LnfNotaFiscalSaida>();
        }

        public int IdRegistroExportacao { get; set; }
        public string AtoDrawback { get; set; }
        public DateTime? DataAverbacao { get; set; }
        public DateTime? DataConhecimentoEmbarque { get; set; }
        public DateTime? DataRegistro { get; set; }
        /// <summary>
        /// Only the id and IdBeltaro are required; every other value, including the declaration
        /// link, may be null.
        /// </summary>
        public int? IdDeclaracaoExportacao { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdPaisDestino { get; set; }
        public byte? LxNaturezaExportacao { get; set; }
        public byte? LxTipoConhecimentoEmbarque { get; set; }
        public string NumeroConhecimentoEmbarque { get; set; }
        public string NumeroMemorando { get; set; }
        public string NumeroRegistro { get; set; }

        public virtual LnfDeclaracaoExportacao IdDeclaracaoExportacaoNavigation { get; set; }

        public virtual ICollection<LnfNotaFiscalSaida> LnfNotaFiscalSaida { get; set; }
    }
}
