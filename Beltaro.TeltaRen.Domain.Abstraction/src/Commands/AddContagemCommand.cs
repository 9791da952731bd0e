/*
 * Describes a stock count to register: header data for the count and an array of barcode and
 * quantity pairs, held in the nested ContagemItens class.
 */
using System;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddContagemCommand
    {
        public string NomeContagem { get; set; } = string.Empty;
        public string Filial { get; set; } = string.Empty;
        public DateTime Emissao { get; set; }
        public string Observacao { get; set; } = string.Empty;
        public DateTime DataAjuste { get; set; }
        public string Responsavel { get; set; } = string.Empty;
        public TipoContagemEnum TipoContagem { get; set; }
        public bool SaldoArmazenado { get; set; }
        public bool ContagemPorAreaFechada { get; set; }
        /// <summary>
        /// The collection expression starts this as an empty array, so a command built without
        /// items enumerates zero entries instead of throwing on null.
        /// </summary>
        public ContagemItens[] ContagemItem { get; set; } = [];
        public class ContagemItens
        {
            public int Quantidade { get; set; }
            public string CodigoBarras { get; set; } = string.Empty;
        }
    }
}
