/*
 * Payment type ids run contiguously from 1 to 23, then jump to 63, 68, 71 and 76; zero matches
 * none of them.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

/// <summary>
/// Tabela Tipos de Pagamentos do Beltaro UX/NeoX
/// </summary>
public enum LxIdTipoPgto
{
    CARTAOCREDITOPOS = 1,
    CHEQUEAVISTA = 2,
    DINHEIRO = 3,
    CARTAODEBITOPOS = 4,
    VALEFUNCIONARIO = 5,
    CONVENIO = 6,
    CARTAOCREDITOTEF = 7,
    DUPLICATABOLETO = 8,
    CARTAODEBITOTEF = 9,
    MOEDAESTRANGEIRA = 10,
    CHEQUEPREDATADO = 11,
    VALEPRODUTO = 12,
    VALEPRESENTERESGATE = 13,
    TROCA = 14,
    CREDIARIO = 15,
    BRINDESEDOACOES = 16,
    CREDIARIOLINX = 17,
    LINXGIFTCARDRESGATE = 18,
    ARREDONDAMENTO = 19,
    PEDIDOB2CPAGONALOJA = 20,
    PONTOSDEFIDELIDADE = 21,
    TEF = 22,
    /// <summary>
    /// TEF_ has a trailing underscore because TEF already names 22; the two are distinct values.
    /// </summary>
    TEF_ = 23,
    VALEPRESENTECARGA = 63,
    CARTAOPRESENTECARGA = 68,
    PAGAMENTODIGITAL = 71,
    PIX = 76
}
