/*
 * Pairs a Parametro with its ValorAtual; the required modifier forces both to be set in the object
 * initializer.
 */
namespace Beltaro.Engine.AspNetCore.Abstraction.Model
{
    public class ParametroValor
    {
        public required string Parametro { get; set; }
        public required string ValorAtual { get; set; }
    }
}
