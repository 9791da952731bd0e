using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Entity
{
    public enum LxTipoAtendimento
    {
        /// <summary>
        /// No explicit values, so Indefinido is 0 and is also what default(LxTipoAtendimento)
        /// gives.
        /// </summary>
        Indefinido,
        Venda,
        Devolucao,
        No_Caixa,
        Cancelamento,
        TrocaEntrada,
    }

    /// <summary>
    /// Serialised as names, so renaming a member changes the JSON produced.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum TipoTerceiro
    {
        ClienteVarejo,
        Filial,
        Fornecedor,
        Transportadora,
        /// <summary>
        /// Other names of ClienteVarejo and Filial, with their values.
        /// </summary>
        Cliente = ClienteVarejo,
        ClientesVarejo = ClienteVarejo,
        Loja = Filial
    }

    public enum TipoContagemEnum
    {
        /// <summary>
        /// Values are the char codes, so (int)Completa is 67 and a stored 'C' maps straight to it.
        /// </summary>
        Completa = 'C',
        Parcial = 'P',
    }

    public enum TipoEmissaoNfe
    {
        /// <summary>
        /// Gaps at 2 and 3 are deliberate; the numbers are fixed codes, so no member may be
        /// renumbered.
        /// </summary>
        EmissaoNormal = 1,
        ContingenciaDPEC = 4,
        ContingenciaFSDA = 5,
    }

    /// <summary>
    /// The _Neo twins share numbers with the plain enums, so converting between them by casting
    /// keeps the meaning; serialisation uses their upper-case names.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum TipoEmissaoNfe_Neo
    {
        EMISSAO_NORMAL = 1,
        CONTINGENCIA_DPEC = 4,
        CONTINGENCIA_FSDA = 5,
    }

    public enum FinEmissaoNfe
    {
        NFeNormal = 1,
        NFeComplementar = 2,
        NFeDeAjuste = 3,
        DevolucaoRetorno = 4,
    }

    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum FinEmissaoNfe_Neo
    {
        N_FE_NORMAL = 1,
        N_FE_COMPLEMENTAR = 2,
        N_FE_DE_AJUSTE = 3,
        DEVOLUCAO_RETORNO = 4,
    }

    /// <summary>
    /// SemFrete is 9, not 5, so a range check like value &lt;= 4 drops it.
    /// </summary>
    public enum FretePagoAPagar
    {
        PorContaDoDestinatario = 0,
        PorContaDoEmitente = 1,
        PorContaDoTerceiro = 2,
        TransporteProprioPorContaDoRemetente = 3,
        TransporteProprioPorContaDoDestinatario = 4,
        SemFrete = 9
    }

    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum FretePagoAPagar_Neo
    {
        POR_CONTA_DO_DESTINATARIO = 0,
        POR_CONTA_DO_EMITENTE = 1,
        POR_CONTA_DO_TERCEIRO = 2,
        TRANSPORTE_PROPRIO_POR_CONTA_DO_REMETENTE = 3,
        TRANSPORTE_PROPRIO_POR_CONTA_DO_DESTINATARIO = 4,
        SEM_FRETE = 9
    }

    public enum IndicaEntradaSaida
    {
        Entrada = 0,
        Saida = 1,
    }

    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum IndicaPresencaComprador_Neo
    {
        /// <summary>
        /// The first four take 0–3 implicitly, then 5 and 9 are set explicitly; adding a member
        /// before them shifts the implicit codes.
        /// </summary>
        NAO_SE_APLICA,
        OPERACAO_PRESENCIAL,
        OPERACAO_NAO_PRESENCIAL_PELA_INTERNET,
        OPERACAO_NAO_PRESENCIAL_TELEATENDIMENTO,
        OPERACAO_PRESENCIAL_FORA_DO_ESTABELECIMENTO = 5,
        OPERACAO_NAO_PRESENCIAL_OUTROS = 9
    }

    public enum IndicaPresencaComprador
    {
        NaoSeAplica,
        OperacaoPresencial,
        OperacaoNaoPresencialPelaInternet,
        OperacaoNaoPresencialTeleatendimento,
        OperacaoPresencialForaDoEstabelecimento = 5,
        OperacaoNaoPresencialOutros = 9,
        Presencial = OperacaoPresencial
    }

    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum StatusNfeEnum_Neo
    {
        /// <summary>
        /// Same numbers as StatusNfeEnum, with gaps, so cast between the two rather than mapping by
        /// position.
        /// </summary>
        NFE_NAO_ENVIADO = 1,
        NFE_AGUARDANDO_ENVIO = 2,
        NFE_ENVIADO = 3,
        NFE_RETORNO_COM_ERRO = 4,
        NFE_AUTORIZADA = 5,
        NFE_AUTORIZADA_FORA_DO_PRAZO = 6,
        NFE_AGUARDANDO_CANCELAMENTO = 42,
        NFE_CANCELADA = 49,
        NFE_CANCELADA_FORA_DO_PRAZO = 50,
        NFE_AGUARDANDO_INUTILIZACAO = 52,
        NFE_INUTILIZADA = 59,
        NFE_DENEGADA = 70,
        /// <summary>
        /// Not transmitted, the same value as NFE_NAO_ENVIADO.
        /// </summary>
        NaoTransmitida = NFE_NAO_ENVIADO
    }

    public enum StatusNfeEnum
    {
        /// <summary>
        /// Nota fiscal está em preenchimento.
        /// </summary>
        NfeNaoEnviado = 1,

        /// <summary>
        /// Nota foi fechada e ira ser transmitida para SEFAZ.
        /// </summary>
        NfeAguardandoEnvio = 2,

        NfeEnviado = 3,
        NfeRetornoComErro = 4,
        NfeAutorizada = 5,
        NfeAutorizadaForaDoPrazo = 6,

        /// <summary>
        /// Nota com solicitação de cancelamento e que está aguardando autorização.
        /// </summary>
        NfeAguardandoCancelamento = 42,

        NfeCancelada = 49,
        NfeCanceladaForaDoPrazo = 50,
        NfeAguardandoInutilizacao = 52,
        NfeInutilizada = 59,
        NfeDenegada = 70,

        /// <summary>
        /// Nota digitada e liberada; a única que pode vir sem TributIcms nos itens.
        /// </summary>
        DigitadaLiberada = 7,

        /// <summary>
        /// Nota importada; grava LogStatusNfe 99.
        /// </summary>
        Importada = 99,

        /// <summary>
        /// Other names of NfeCancelada.
        /// </summary>
        Cancelada = NfeCancelada,
        Cancelado = NfeCancelada
    }

    /// <summary>
    /// NF-e status codes the entry validation checks; the same codes as StatusNfeEnum.
    /// </summary>
    public enum NfeStatusEnum
    {
        Autorizado = StatusNfeEnum.NfeAutorizada,
        Cancelada = StatusNfeEnum.NfeCancelada,
        Inutilizada = StatusNfeEnum.NfeInutilizada
    }

    /// <summary>
    /// CFOP indicator of an item. Uso_Indefinido (11) is the indicator taken when the product has
    /// none.
    /// </summary>
    public enum IndicadorCfopEnum : byte
    {
        Uso_Indefinido = 11
    }

    /// <summary>
    /// Define os status de retorno de nfce.
    /// </summary>
    public enum StatusCfeEnun
    {
        /// <summary>
        /// Cupom fiscal autorizado.
        /// </summary>
        CfeAutorizada = 5,

        /// <summary>
        /// Cupom fiscal cancelado.
        /// </summary>
        CfeCancelada = 49,
    }

    /// <summary>
    /// Origem dos dados.
    /// </summary>

    public enum TipoOrigemEnum
    {
        /// <summary>
        /// Dados do TeltaRen.
        /// </summary>
        ApiTeltaRen = 1,

        /// <summary>
        /// Dados do Beltaro UX.
        /// </summary>
        BeltaroUx = 2,

        /// <summary>
        /// Dados do Microvix.
        /// </summary>
        Microvix = 3,

        /// <summary>
        /// Dados do Millennium.
        /// </summary>
        Millenniun = 4,
    }

    /// <summary>
    /// 12 is unused; keep the gap so existing stored values keep their meaning.
    /// </summary>
    public enum TipoOrigemLoja
    {
        NotaProdutosVendidos = 1,
        NotaProdutosTrocados = 2,
        NotaSaidaMercadorias = 3,
        NotaConsumiveis = 4,
        NotaEntradaMercadorias = 5,
        NotaReservaMercadorias = 6,
        NotaDevolucaoProdVendidos = 7,
        NotaConsolidadaProdTrocados = 8,
        NotaRetornoReserva = 9,
        NotaVenda = 10,
        NotaEntradaParaConserto = 11,
        NotaRemessaParaConserto = 13,
        NotaApuracaoIPICuponsFiscais = 14,
        NotaComplementar = 15,
        /// <summary>
        /// Other names of NotaVenda and NotaDevolucaoProdVendidos.
        /// </summary>
        Venda = NotaVenda,
        DevolucaoVenda = NotaDevolucaoProdVendidos,
        RetornoRemessa = 16,
        CanceladaAutomatica = 17,
    }

    /// <summary>
    /// Mirrors TipoOrigemLoja value for value, including the missing 12, so a cast between them is
    /// direct.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum TipoOrigemLoja_Neo
    {
        NOTA_PRODUTOS_VENDIDOS = 1,
        NOTA_PRODUTOS_TROCADOS = 2,
        NOTA_SAIDA_MERCADORIAS = 3,
        NOTA_CONSUMIVEIS = 4,
        NOTA_ENTRADA_MERCADORIAS = 5,
        NOTA_RESERVA_MERCADORIAS = 6,
        NOTA_DEVOLUCAO_PROD_VENDIDOS = 7,
        NOTA_CONSOLIDADA_PROD_TROCADOS = 8,
        NOTA_RETORNO_RESERVA = 9,
        NOTA_VENDA = 10,
        NOTA_ENTRADA_PARA_CONSERTO = 11,
        NOTA_REMESSA_PARA_CONSERTO = 13,
        NOTA_APURACAO_IPI_CUPONS_FISCAIS = 14,
        NOTA_COMPLEMENTAR = 15,
    }
}
