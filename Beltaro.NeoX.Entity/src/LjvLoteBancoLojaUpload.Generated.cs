/*
 * Holds one file upload from terminal IdTerminal. It carries the file bytes, application,
 * file-type and status codes, registration and optional upload times, current and total sizes and
 * an optional error text.
 */
namespace Beltaro.NeoX.Entity
{
    using System;

    public partial class LjvLoteBancoLojaUpload
    {
        public int IdBeltaro { get; set; }

        public Guid IdLjvLoteBancoLojaUpload { get; set; }

        public int IdTerminal { get; set; }

        public short IdAplicativo { get; set; }

        public short LxTipoArquivo { get; set; }

        public DateTime DataHoraRegistro { get; set; }

        public DateTime? DataHoraUpload { get; set; }

        public short StatusProcesso { get; set; }

        /// <summary>
        /// Nothing in this class keeps TamanhoAtualArquivo at or below TamanhoTotalArquivo. A
        /// progress figure such as 512 of 2048 bytes is 25%, and long division by a total of 0
        /// throws.
        /// </summary>
        public long TamanhoAtualArquivo { get; set; }

        public long TamanhoTotalArquivo { get; set; }

        public byte[] ConteudoArquivo { get; set; } = null!;

        public string? ErroUpload { get; set; }

        public virtual LjvTerminal IdTerminalNavigation { get; set; } = null!;
    }
}
