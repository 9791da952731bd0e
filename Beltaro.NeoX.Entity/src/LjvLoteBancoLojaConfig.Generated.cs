/*
 * Holds the current batch number, the time of the last batch, an int TimeoutAtualizacao whose unit
 * is not stated here, and a three-state UsarRemarcacaoFull flag.
 */
namespace Beltaro.NeoX.Entity
{
    using System;

    public partial class LjvLoteBancoLojaConfig
    {
        public int IdBeltaro { get; set; }

        public int IdLjvLoteBancoLojaConfig { get; set; }

        public int NumeroLoteAtual { get; set; }

        public DateTime DataHoraUltimoLote { get; set; }

        public int TimeoutAtualizacao { get; set; }

        public bool? UsarRemarcacaoFull { get; set; }
    }
}
