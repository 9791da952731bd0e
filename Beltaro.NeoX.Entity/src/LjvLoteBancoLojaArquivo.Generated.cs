/*
 * Tracks one run for store IdLoja. A run holds start and optional end times, requested and current
 * batch numbers, a short status code, an optional step name, the file bytes and an optional
 * terminal. Its steps are kept as LjvLoteBancoLojaArquivoStep rows in a child collection that the
 * constructor creates empty.
 */
namespace Beltaro.NeoX.Entity
{
    using System;
    using System.Collections.Generic;

    public partial class LjvLoteBancoLojaArquivo
    {
        public LjvLoteBancoLojaArquivo()
        {
            // Starting with an empty HashSet lets callers add steps at once without a null check.
            // Adding a step equal to one already present is ignored.
            LjvLoteBancoLojaArquivoSteps = new HashSet<LjvLoteBancoLojaArquivoStep>();
        }

        public int IdBeltaro { get; set; }

        public Guid IdLjvLoteBancoLojaArquivo { get; set; }

        public int IdLoja { get; set; }

        public DateTime DataHoraInicio { get; set; }

        public DateTime? DataHoraFim { get; set; }

        /// <summary>
        /// bool? has three states, so a reader must treat null apart from false.
        /// </summary>
        public bool? IndicaBancoCompleto { get; set; }

        public int NumeroLoteAtual { get; set; }

        public short StatusProcesso { get; set; }

        public byte[]? ConteudoArquivo { get; set; }

        public string? StepProcesso { get; set; }

        public int NumeroLoteSolicitado { get; set; }

        /// <summary>
        /// IdTerminal is nullable, so a run may have no terminal, and IdTerminalNavigation is then
        /// null.
        /// </summary>
        public int? IdTerminal { get; set; }

        public virtual LjvLoja? IdLojaNavigation { get; set; }

        public virtual LjvTerminal? IdTerminalNavigation { get; set; }

        public virtual ICollection<LjvLoteBancoLojaArquivoStep> LjvLoteBancoLojaArquivoSteps { get; set; }
    }
}
