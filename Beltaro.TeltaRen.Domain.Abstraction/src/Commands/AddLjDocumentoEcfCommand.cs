/*
 * Describes one fiscal document record of a store as a plain data object with no behavior:
 * equipment identifiers, document counters, emission times, totals and customer identification.
 */
using System;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddLjDocumentoEcfCommand
    {
        public string CodigoFilial { get; set; } = null!;
        public string IdEquipamento { get; set; } = string.Empty;
        public string DenominacaoDocumento { get; set; } = string.Empty;
        /// <summary>
        /// These counters are int? and stay null when not supplied, so zero and absent can be told
        /// apart. IdEcf and Ecf below are plain short values that read 0 when unset.
        /// </summary>
        public int? Coo { get; set; }
        public int? Ccf { get; set; }
        public int? Gnf { get; set; }
        public int? Cdc { get; set; }
        public int? Grg { get; set; }
        public int? Crz { get; set; }
        /// <summary>
        /// DataHoraEmissao is non-nullable and falls to DateTime.MinValue if unset, while
        /// DataFiscal and DataHoraFimEmissao are nullable.
        /// </summary>
        public DateTime DataHoraEmissao { get; set; }
        public bool Cancelado { get; set; }
        public string MfAdicional { get; set; } = string.Empty;
        public string TipoEcf { get; set; } = string.Empty;
        public short IdEcf { get; set; }
        public short Ecf { get; set; }
        public decimal? CancAcrescSubtotal { get; set; }
        public string ChaveCfe { get; set; } = null!;
        public string CnpjArredondar { get; set; } = null!;
        public string CnpjCredenciadora { get; set; } = null!;
        public string CpfCnpjCliente { get; set; } = null!;
        public DateTime? DataFiscal { get; set; }
        public DateTime? DataHoraFimEmissao { get; set; }
        public decimal DescontoSubtotal { get; set; }
        public string Marca { get; set; } = null!;
        public string Modelo { get; set; } = null!;
        public string NomeCliente { get; set; } = null!;
        public byte? NumeroUsuario { get; set; }
        public string OrdemDescAcresc { get; set; } = null!;
        public string TipoDescontoSubtotal { get; set; } = null!;
        public string Titulo { get; set; } = null!;
        public decimal ValorSubtotal { get; set; }
        public decimal ValorTotalLiq { get; set; }
        public decimal ValorTrocoTef { get; set; }
        public string XmlCfe { get; set; } = null!;
    }
}
