/*
 * Records one step of a LjvLoteBancoLojaArquivo run, linked by the Guid IdLjvLoteBancoLojaArquivo.
 * Each step has a required description, start and optional end times, a short status code and an
 * optional error text.
 */
namespace Beltaro.NeoX.Entity
{
    using System;

    public partial class LjvLoteBancoLojaArquivoStep
    {
        public int IdBeltaro { get; set; }

        public Guid IdLjvLoteBancoLojaArquivoStep { get; set; }

        public Guid IdLjvLoteBancoLojaArquivo { get; set; }

        public string Descricao { get; set; } = null!;

        public DateTime DataHoraInicio { get; set; }

        public DateTime? DataHoraFim { get; set; }

        public short StatusProcesso { get; set; }

        public string? Error { get; set; }

        /// <summary>
        /// Declared non-nullable with null!, yet it is null on a new step until it is assigned or
        /// loaded.
        /// </summary>
        public virtual LjvLoteBancoLojaArquivo IdLjvLoteBancoLojaArquivoNavigation { get; set; } = null!;
    }
}
