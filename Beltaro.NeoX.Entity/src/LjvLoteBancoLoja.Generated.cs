/*
 * Records one entry for batch NumeroLote against the string Tabela. Each entry has a one-byte
 * LxTipoOperacao code, a registration time and seven nullable filter keys: three long, three Guid
 * and one string.
 */
namespace Beltaro.NeoX.Entity
{
    using System;

    public partial class LjvLoteBancoLoja
    {
        public int IdBeltaro { get; set; }

        public long IdLoteBancoLoja { get; set; }

        /// <summary>
        /// The null! initializer only silences nullable warnings, so a new instance still holds
        /// null here until Tabela is set.
        /// </summary>
        public string Tabela { get; set; } = null!;

        public int NumeroLote { get; set; }

        public byte LxTipoOperacao { get; set; }

        public DateTime DataHoraRegistro { get; set; }

        public long? FiltroChaveInt1 { get; set; }

        public long? FiltroChaveInt2 { get; set; }

        public long? FiltroChaveInt3 { get; set; }

        public Guid? FiltroChaveGuid1 { get; set; }

        public Guid? FiltroChaveGuid2 { get; set; }

        public Guid? FiltroChaveGuid3 { get; set; }

        public string? FiltroChaveChar1 { get; set; }
    }
}
