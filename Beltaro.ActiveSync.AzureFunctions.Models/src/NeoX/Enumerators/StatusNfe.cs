namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

/// <summary>
/// Classificação do status de uma nota fiscal eletrônica no ciclo de transmissão com auxílio do MIDe.
/// </summary>
public enum StatusNfe
{
    /// <summary>
    /// Each value is a step in the transmission cycle. The numbers are stored, so add new members
    /// at the end.
    /// </summary>
    Indefinido = 0,
    SolicitarXML = 1,
    ErroNaSolicitacaoXML = 2,
    SolicitandoXML = 3,
    PendenteDeAutorização = 4,
    Autorizando = 5,
    PendenteDeConsulta = 6,
    Consultando = 7,
    Autorizado = 8,
    ErroNaComunicacaoComMIDe = 9,
    ErroDaSEFAZ = 10,
    Cancelado = 11,
    Inutilizado = 12,
    Denegado = 13,
    AguardandoInformacoes = 14,
    RecebimentoDeNFeDeEntrada = 15,
    NFNaoEletronica = 16,
    DivergenciaNFeUxMIDe = 17,
    NotaEspelho = 18,
    // Names the enum translation tables use (EnumProfile and the converters).
    CancelamentoRejeitado = 19,
    Imitado = 20,
    Regularizado = 21,
    AdvertenciaCancelamento = 22,
    EmAssinatura = 23,
    AdvertenciaInutilizacao = 24,
    ErroNfInexistente = 25,
    ErroSchema = 26,
    EmitidoDanfe = 27,
    DanfeGerado = 28,
    ErroAssinatura = 29,
    ErroTotalItens = 30,
    Pendente = 31,
    EmitidaDanfe = 32,
    ErroStream = 33,
    ErroEmailNfe = 34,
    ErroEnvioServicoPrincipal = 35,
    ErroComunicacao = 36,
    ErroValidacao = 37
}
