/*
 * Street type codes are listed alphabetically, not by value, so PRACA 16 follows PARQUE 17 and
 * REGIONAL 31 precedes RODOVIA 22; the names and values match LxTipoLogradouro.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum TipoLogradouro
{
    INDEFINIDO = 0,
    AEROPORTO = 1,
    ALAMEDA = 2,
    APARTAMENTO = 3,
    AVENIDA = 4,
    BECO = 5,
    BLOCO = 6,
    CAMINHO = 7,
    ESCADINHA = 8,
    ESTACAO = 9,
    ESTRADA = 10,
    FAZENDA = 11,
    FORTALEZA = 12,
    GALERIA = 13,
    LADEIRA = 14,
    LARGO = 15,
    PARQUE = 17,
    PRACA = 16,
    PRAIA = 18,
    QUADRA = 19,
    QUILOMETRO = 20,
    QUINTA = 21,
    REGIONAL = 31,
    RODOVIA = 22,
    RUA = 23,
    SUPERQUADRA = 24,
    TRAVESSA = 25,
    VIADUTO = 26,
    VILA = 27
}
