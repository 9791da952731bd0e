/*
 * Freight modes, declared out of value order, take 0 to 4, 9 and 100 to 107;
 * ContratacaoFretePoContaDoRemetenteCIF holds 100 and is listed second, and the later names count
 * up from 101.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum ModalidadeFrete
{
    Indefinido = 0,
    ContratacaoFretePoContaDoRemetenteCIF = 100,
    ContratacaFretePorcontaDoDestinatarioFOB = 1,
    ContratacaFretePorContaDoRemetenteFOB = 2,
    SemOcorrenciaDeTransporte = 9,
    TransporteProprioPorContaDeTerceiro = 3,
    TransporteProprioPorContaDoDestinatario = 4,
    // Names the enum translation tables use (EnumProfile and the converters).
    SemCobrancaPorContaDeTerceiros = 101,
    CobrancaNaNota = 102,
    CobrancaNaNotaPorContaTerceiro = 103,
    SemCobranca = 104,
    SemCobrancaPorContaDeTerceirosNotaRodape = 105,
    FobEstabelecimento = 106,
    FobEstabelecimentoNotaRodape = 107
}
