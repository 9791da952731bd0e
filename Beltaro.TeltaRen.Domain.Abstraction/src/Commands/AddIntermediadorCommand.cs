/*
 * Holds four values as public auto-properties with no logic. Unset strings stay null and
 * PgtoIntermediador defaults to false.
 */
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddIntermediadorCommand
    {
        public string CnpjIntermediador { get; set; }
        public bool PgtoIntermediador { get; set; }
        public string NomeFantasia { get; set; }
        public string Idcadinttran { get; set; }
    }
}
