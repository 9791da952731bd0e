/*
 * Declares the integer-coded enumerations shared across the domain: order origin, delivery,
 * payment and item types, attendance, fiscal, NFe and packing-list states, customer and address
 * attributes, freight modes, tax regimes and fiscal indicators. In every enum except StatusPedido
 * and IndicadorOperacao, each member carries a DataAnnotations Display attribute with a Name, and
 * in FretePagoAPagar also a Description, so code that reads the attribute by reflection gets that
 * text, while ToString still gives the member name. Members set explicit values, so moving a line
 * changes nothing, but changing a number changes what a cast to or from int produces.
 */
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using System.ComponentModel.DataAnnotations;

namespace Beltaro.NeoX.Domain.Abstraction.Enumerators
{
    /// <summary>
    /// Values run 0 to 6 without gaps, and 0 is NAO_IDENTIFICADO, so a PedidoOrigem field left
    /// unset reads as unidentified.
    /// </summary>
    public enum PedidoOrigem
    {
        [Display(Name = "NAO_IDENTIFICADO")]
        NAO_IDENTIFICADO = 0, //--Nao Identificado
        [Display(Name = "CAIXA")]
        CAIXA = 1, //--Caixa
        [Display(Name = "MICROTERMINAL")]
        MICROTERMINAL = 2, //--Microterminal
        [Display(Name = "MOBILE")]
        MOBILE = 3, //--Mobile
        [Display(Name = "OMS")]
        OMS = 4, // -- ONLINE ORDER MANAGEMENT
        [Display(Name = "SHOWROOMING")]
        SHOWROOMING = 5, //--SHOWROOMING
        [Display(Name = "SMART_SALES")]
        SMART_SALES = 6, //--SMART_SALES
    }
    /// <summary>
    /// No member has value 0, so default(TipoEntrega) is an unnamed value and Enum.IsDefined
    /// returns false for it; PICKUP or SHIPMENT has to be set explicitly.
    /// </summary>
    public enum TipoEntrega
    {
        [Display(Name = "PICKUP")]
        PICKUP = 1, // RETIRADA
        [Display(Name = "SHIPMENT")]
        SHIPMENT = 2 // ENTREGA
    }

    /// <summary>
    /// Normal (3) is declared before Terceiro (2), so in numeric order the members run Indefinido
    /// 0, Propria 1, Terceiro 2, Normal 3.
    /// </summary>
    public enum TipoEmissao
    {
        [Display(Name = "Indefinido")]
        Indefinido = 0,
        [Display(Name = "Propria")]
        Propria = 1,
        [Display(Name = "Normal")]
        Normal = 3,
        [Display(Name = "Terceiro")]
        Terceiro = 2
    }

    /// <summary>
    /// There is no 0 member, and the numbers jump from 5 to 10, from 19 to 90 and then to 99;
    /// casting an unlisted int such as 6 still compiles and yields a value with no name.
    /// </summary>
    public enum TipoPgto
    {
        [Display(Name = "DINHEIRO")]
        DINHEIRO = 1,
        [Display(Name = "CHEQUE")]
        CHEQUE = 2,
        [Display(Name = "CARTAO_CREDITO")]
        CARTAO_CREDITO = 3,
        [Display(Name = "CARTAO_DEBITO")]
        CARTAO_DEBITO = 4,
        [Display(Name = "CREDITO_LOJA")]
        CREDITO_LOJA = 5, // CREDIARIO
        [Display(Name = "VALE_ALIMENTACAO")]
        VALE_ALIMENTACAO = 10,
        [Display(Name = "VALE_REFEICAO")]
        VALE_REFEICAO = 11,
        [Display(Name = "VALE_PRESENTE")]
        VALE_PRESENTE = 12,
        [Display(Name = "VALE_COMBUSTIVEL")]
        VALE_COMBUSTIVEL = 13,
        [Display(Name = "DUPLICATA_MERCANTI")]
        DUPLICATA_MERCANTI = 14,
        [Display(Name = "BOLETO_BANCARIO")]
        BOLETO_BANCARIO = 15,
        [Display(Name = "DEPOSITO_BANCARIO")]
        DEPOSITO_BANCARIO = 16,
        [Display(Name = "PAGAMENTO_INSTANTANEO")]
        PAGAMENTO_INSTANTANEO = 17, // PIX
        [Display(Name = "TRANSFERENCIA_BANCARIA")]
        TRANSFERENCIA_BANCARIA = 18,
        [Display(Name = "PROGRAMA_FIDELIDADE")]
        PROGRAMA_FIDELIDADE = 19,
        [Display(Name = "SEM_PAGAMENTO")]
        SEM_PAGAMENTO = 90, // (não emite o ECFPgto)
        [Display(Name = "OUTROS")]
        OUTROS = 99, // (Recebimentos de VALE CRÉDITO, Vales Descontos e Cashback em grupo não fechado/apagado e em Vendas Suspensas - Emite 23)
    }

    /// <summary>
    /// Description repeats the member name while Name holds a shorter tag. Value 0 is
    /// POR_CONTA_DO_EMITENTE, so an unset field of this type reads as emitter-paid. It shares 9 for
    /// no freight and 100 for the sender-paid CIF case with ModalidadeFrete.
    /// </summary>
    public enum FretePagoAPagar
    {
        [Display(Description = "POR_CONTA_DO_DESTINATARIO", Name = "1")]
        POR_CONTA_DO_DESTINATARIO = 1,
        [Display(Description = "POR_CONTA_DO_EMITENTE", Name = "EMITENTE")]
        POR_CONTA_DO_EMITENTE = 0,
        [Display(Description = "POR_CONTA_DO_TERCEIRO", Name = "TERCEIRO")]
        POR_CONTA_DO_TERCEIRO = 2,
        [Display(Description = "TRANSPORTE_PROPRIO_POR_CONTA_DO_REMETENTE", Name = "REMETENTE")]
        TRANSPORTE_PROPRIO_POR_CONTA_DO_REMETENTE = 3,
        [Display(Description = "TRANSPORTE_PROPRIO_POR_CONTA_DO_DESTINATARIO", Name = "DESTINATARIO")]
        TRANSPORTE_PROPRIO_POR_CONTA_DO_DESTINATARIO = 4,
        [Display(Description = "SEM_FRETE", Name = "SEM_FRETE")]
        SEM_FRETE = 9,
        [Display(Description = "POR_CONTA_DO_REMETENTE_CIF", Name = "CIF")]
        POR_CONTA_DO_REMETENTE_CIF = 100
    }

    /// <summary>
    /// Indefinido is 0, followed by in-progress, suspended and concluded as 1, 2 and 3.
    /// </summary>
    public enum StatusAtendimento
    {
        [Display(Name = "Indefinido")]
        Indefinido = 0,
        [Display(Name = "AtendimentoEmAndamento")]
        AtendimentoEmAndamento = 1,
        [Display(Name = "AtendimentoSuspenso")]
        AtendimentoSuspenso = 2,
        [Display(Name = "AtendimentoConcluido")]
        AtendimentoConcluido = 3
    }

    /// <summary>
    /// Indefinido is 0; sale is 1 and return is 2.
    /// </summary>
    public enum TipoAtendimento
    {
        [Display(Name = "INDEFINIDO")]
        INDEFINIDO = 0,
        [Display(Name = "VENDA")]
        VENDA = 1,
        [Display(Name = "DEVOLUCAO")]
        DEVOLUCAO = 2,
    }

    /// <summary>
    /// The document kinds take 100 to 106, while NaoSeAplica is 99, just below that range, and
    /// Indefinido is 0.
    /// </summary>
    public enum TipoFiscal
    {
        [Display(Name = "Indefinido")]
        Indefinido = 0,
        [Display(Name = "ECF")]
        ECF = 100,
        [Display(Name = "NFCe")]
        NFCe = 101,
        [Display(Name = "NFe")]
        NFe = 102,
        [Display(Name = "PreVenda")]
        PreVenda = 103,
        [Display(Name = "Desenvolvimento")]
        Desenvolvimento = 104,
        [Display(Name = "SAT")]
        SAT = 105,
        [Display(Name = "NaoEmitido")]
        NaoEmitido = 106,
        [Display(Name = "NaoSeAplica")]
        NaoSeAplica = 99
    }

    /// <summary>
    /// Values run 0 to 16 and then 18; 17 is not used. Display names are readable Portuguese labels
    /// that sometimes differ from the member name, such as Cancelado shown as Cancelada, so text
    /// matching must choose between the two. The accented PendenteDeAutorização is a legal C#
    /// identifier.
    /// </summary>
    public enum StatusNfe
    {
        [Display(Name = "Indefinido")]
        Indefinido = 0,
        [Display(Name = "SolicitarXML")]
        SolicitarXML = 1,
        [Display(Name = "Erro na solicitação do XML")]
        ErroNaSolicitacaoXML = 2,
        [Display(Name = "Solicitando XML")]
        SolicitandoXML = 3,
        [Display(Name = "Pendente de autorização")]
        PendenteDeAutorização = 4,
        [Display(Name = "Autorizando")]
        Autorizando = 5,
        [Display(Name = "Pendente de consulta")]
        PendenteDeConsulta = 6,
        [Display(Name = "Consultando")]
        Consultando = 7,
        [Display(Name = "Autorizado")]
        Autorizado = 8,
        [Display(Name = "Erro na comunicação com o MIDE")]
        ErroNaComunicacaoComMIDe = 9,
        [Display(Name = "Erro da SEFAZ")]
        ErroDaSEFAZ = 10,
        [Display(Name = "Cancelada")]
        Cancelado = 11,
        [Display(Name = "Inutilizada")]
        Inutilizado = 12,
        [Display(Name = "Denegada")]
        Denegado = 13,
        [Display(Name = "AguardandoInformacoes")]
        AguardandoInformacoes = 14,
        [Display(Name = "Recebimento de NFe de Entrada")]
        RecebimentoDeNFeDeEntrada = 15,
        [Display(Name = "NF não eletrônica")]
        NFNaoEletronica = 16,
        [Display(Name = "Nota Espelho")]
        NotaEspelho = 18
    }

    /// <summary>
    /// A separate, shorter 0 to 6 scale: Autorizado is 2 here but 8 in StatusNfe, so casting a
    /// value from one enum to the other through int gives a different state, with 2 becoming
    /// ErroNaSolicitacaoXML.
    /// </summary>
    public enum StatusNf
    {
        [Display(Name = "Indefinido")]
        Indefinido = 0,
        [Display(Name = "Pendente")]
        Pendente = 1,
        [Display(Name = "Autorizado")]
        Autorizado = 2,
        [Display(Name = "Cancelado")]
        Cancelado = 3,
        [Display(Name = "Inutilizado")]
        Inutilizado = 4,
        [Display(Name = "Denegado")]
        Denegado = 5,
        [Display(Name = "ContingenciaOffline")]
        ContingenciaOffline = 6
    }

    /// <summary>
    /// Finalizado (3) is declared before Pendente (2); by number the order is Indefinido,
    /// NaoConsidera, Pendente, Finalizado.
    /// </summary>
    public enum StatusRomaneio
    {
        [Display(Name = "Indefinido")]
        Indefinido = 0,
        [Display(Name = "Não Considera")]
        NaoConsidera = 1,
        [Display(Name = "Finalizado")]
        Finalizado = 3,
        [Display(Name = "Pendente")]
        Pendente = 2
    }
    /// <summary>
    /// There is no 0 member, and the values skip 6 to 8 and 11, so EmCriacao at 12 is the highest
    /// number here.
    /// </summary>
    public enum StatusDocumentoRomaneio
    {
        [Display(Name = "EmElaboracao")]
        EmElaboracao = 1,
        [Display(Name = "AguardandoNotaFiscal")]
        AguardandoNotaFiscal = 2,
        [Display(Name = "AguardandoMercadoria")]
        AguardandoMercadoria = 3,
        [Display(Name = "AguardandoAutorizacaoDaNF")]
        AguardandoAutorizacaoDaNF = 4,
        [Display(Name = "Finalizado")]
        Finalizado = 5,
        [Display(Name = "Cancelado")]
        Cancelado = 9,
        [Display(Name = "NotaEspelho")]
        NotaEspelho = 10,
        [Display(Name = "EmCriacao")]
        EmCriacao = 12
    }
    /// <summary>
    /// Indefinido is 0, incoming note is 1 and outgoing note is 2.
    /// </summary>
    public enum TipoNotaFiscal
    {
        [Display(Name = "Indefinido")]
        Indefinido = 0,
        [Display(Name = "NotaFiscalEntrada")]
        NotaFiscalEntrada = 1,
        [Display(Name = "NotaFiscalSaida")]
        NotaFiscalSaida = 2
    }
    /// <summary>
    /// Values 1 to 6 with no 0 member, so a default EstadoCivil names no state.
    /// </summary>
    public enum EstadoCivil
    {
        [Display(Name = "SOLTEIRO_A")]
        SOLTEIRO_A = 1,
        [Display(Name = "CASADO_A")]
        CASADO_A = 2,
        [Display(Name = "SEPARADO_A")]
        SEPARADO_A = 3,
        [Display(Name = "DIVORCIADO_A")]
        DIVORCIADO_A = 4,
        [Display(Name = "VIUVO_A")]
        VIUVO_A = 5,
        [Display(Name = "OUTROS")]
        OUTROS = 6,
    }
    /// <summary>
    /// NAO_INFORMADO is 3, not 0, so an unset field holds the unnamed 0 rather than NAO_INFORMADO.
    /// </summary>
    public enum TipoSexo
    {
        [Display(Name = "MASCULINO")]
        MASCULINO = 1,
        [Display(Name = "FEMININO")]
        FEMININO = 2,
        [Display(Name = "NAO_INFORMADO")]
        NAO_INFORMADO = 3,
    }
    /// <summary>
    /// Values 1 to 3 with no 0 member.
    /// </summary>
    public enum TipoTelefone
    {
        [Display(Name = "RESIDENCIAL")]
        RESIDENCIAL = 1,
        [Display(Name = "COMERCIAL")]
        COMERCIAL = 2,
        [Display(Name = "CELULAR")]
        CELULAR = 3
    }
    /// <summary>
    /// Values 1 to 5 with no 0 member.
    /// </summary>
    public enum TipoEndEletronico
    {
        [Display(Name = "EMAIL")]
        EMAIL = 1,
        [Display(Name = "SITE")]
        SITE = 2,
        [Display(Name = "FACEBOOK")]
        FACEBOOK = 3,
        [Display(Name = "LINKEDIN")]
        LINKEDIN = 4,
        [Display(Name = "SKYPE")]
        SKYPE = 5
    }
    /// <summary>
    /// INDEFINIDO is 99 rather than 0, so the default value 0 is not INDEFINIDO.
    /// </summary>
    public enum TipoEndereco
    {
        [Display(Name = "RESIDENCIAL")]
        RESIDENCIAL = 1,
        [Display(Name = "COMERCIAL")]
        COMERCIAL = 2,
        [Display(Name = "RETIRADA_COLETA")]
        RETIRADA_COLETA = 3,
        [Display(Name = "ENTREGA")]
        ENTREGA = 4,
        [Display(Name = "INDEFINIDO")]
        INDEFINIDO = 99
    }
    /// <summary>
    /// Values 0 to 27 are contiguous and REGIONAL is 31, leaving 28 to 30 unused.
    /// </summary>
    public enum TipoLogradouro
    {
        [Display(Name = "INDEFINIDO")]
        INDEFINIDO = 0,
        [Display(Name = "AEROPORTO")]
        AEROPORTO = 1,
        [Display(Name = "ALAMEDA")]
        ALAMEDA = 2,
        [Display(Name = "APARTAMENTO")]
        APARTAMENTO = 3,
        [Display(Name = "AVENIDA")]
        AVENIDA = 4,
        [Display(Name = "BECO")]
        BECO = 5,
        [Display(Name = "BLOCO")]
        BLOCO = 6,
        [Display(Name = "CAMINHO")]
        CAMINHO = 7,
        [Display(Name = "ESCADINHA")]
        ESCADINHA = 8,
        [Display(Name = "ESTACAO")]
        ESTACAO = 9,
        [Display(Name = "ESTRADA")]
        ESTRADA = 10,
        [Display(Name = "FAZENDA")]
        FAZENDA = 11,
        [Display(Name = "FORTALEZA")]
        FORTALEZA = 12,
        [Display(Name = "GALERIA")]
        GALERIA = 13,
        [Display(Name = "LADEIRA")]
        LADEIRA = 14,
        [Display(Name = "LARGO")]
        LARGO = 15,
        [Display(Name = "PRACA")]
        PRACA = 16,
        [Display(Name = "PARQUE")]
        PARQUE = 17,
        [Display(Name = "PRAIA")]
        PRAIA = 18,
        [Display(Name = "QUADRA")]
        QUADRA = 19,
        [Display(Name = "QUILOMETRO")]
        QUILOMETRO = 20,
        [Display(Name = "QUINTA")]
        QUINTA = 21,
        [Display(Name = "RODOVIA")]
        RODOVIA = 22,
        [Display(Name = "RUA")]
        RUA = 23,
        [Display(Name = "SUPER_QUADRA")]
        SUPER_QUADRA = 24,
        [Display(Name = "TRAVESSA")]
        TRAVESSA = 25,
        [Display(Name = "VIADUTO")]
        VIADUTO = 26,
        [Display(Name = "VILA")]
        VILA = 27,
        [Display(Name = "REGIONAL")]
        REGIONAL = 31
    }
    /// <summary>
    /// INDEFINIDO is still declared as 0, and 0 is also default(TipoItem), so a field left unset
    /// carries exactly the value the note forbids.
    /// </summary>
    public enum TipoItem  // NOTA: NAO TRAZER VALOR 0 (INDEFINIDO) DA APIX ECOMMERCE: PASSAR SEMPRE UM VALOR DEFINIDO
    {
        [Display(Name = "INDEFINIDO")]
        INDEFINIDO = 0,
        [Display(Name = "MERCADORIA")]
        MERCADORIA = 1,
        [Display(Name = "SERVICO")]
        SERVICO = 2,
        [Display(Name = "PEDIDO")]
        PEDIDO = 3,
        [Display(Name = "VALE_PRESENTE")]
        VALE_PRESENTE = 4,
        [Display(Name = "RECARGA_CELULAR")]
        RECARGA_CELULAR = 5,
        [Display(Name = "CORRESPONDENTE_BANCARIO")]
        CORRESPONDENTE_BANCARIO = 6,
        [Display(Name = "OUTROS_RECEBIMENTOS_FINANCEIROS")]
        OUTROS_RECEBIMENTOS_FINANCEIROS = 7,
        [Display(Name = "SHOWROOMING")]
        SHOWROOMING = 8,
        [Display(Name = "SHOWROOMING_VITRINE")]
        SHOWROOMING_VITRINE = 9,
        [Display(Name = "SHOWROOMING_DELEVIRY")]
        SHOWROOMING_DELEVIRY = 10,
        [Display(Name = "SHOWROOMING_OFICINA")]
        SHOWROOMING_OFICINA = 11,
        [Display(Name = "DOACAO_ARREDONDAR")]
        DOACAO_ARREDONDAR = 12,
        [Display(Name = "VALEOMNI")]
        VALEOMNI = 13,
    }

    /// <summary>
    /// Card brands take 1 to 10 and INDEFINIDO is 99; there is no 0 member.
    /// </summary>
    public enum BandeiraTef
    {
        [Display(Name = "VISA")]
        VISA = 1,
        [Display(Name = "MASTERCARD")]
        MASTERCARD = 2,
        [Display(Name = "AMERICAN_EXPRESS")]
        AMERICAN_EXPRESS = 3,
        [Display(Name = "SOROCRED")]
        SOROCRED = 4,
        [Display(Name = "DINERS_CLUB")]
        DINERS_CLUB = 5,
        [Display(Name = "ELO")]
        ELO = 6,
        [Display(Name = "HIPERCARD")]
        HIPERCARD = 7,
        [Display(Name = "AURA")]
        AURA = 8,
        [Display(Name = "CABAL")]
        CABAL = 9,
        [Display(Name = "ALELO")]
        ALELO = 10,
        [Display(Name = "INDEFINIDO")]
        INDEFINIDO = 99
    }

    /// <summary>
    /// Display names here are Portuguese labels with spaces and accents, not copies of the member
    /// names, so they read differently from ToString.
    /// </summary>
    public enum TipoPedido
    {
        [Display(Name = "Pré-Venda")]
        PRE_VENDA = 1,
        [Display(Name = "Pedido E-Commerce")]
        PEDIDO_ECOMMERCE = 2,
        [Display(Name = "Lista de Presente")]
        LISTA_PRESENTE = 3,
        [Display(Name = "Lista de Desejos")]
        LISTA_DESEJOS = 4
    }
    /// <summary>
    /// Unlike most enums in this file, no member has a Display attribute. The values skip 8 and
    /// jump from 9 to 30, and there is no 0 member.
    /// </summary>
    public enum StatusPedido
    {
        MONTADO = 1,// O pedido está montado.
        PRONTO = 2,// O pedido está pronto para ser encerrado.EP
        ENCERRANDO = 3,// O pedido está sendo encerrado.
        CANCELADO = 4,
        ENCERRADO = 5,
        FATURAMENTO_INICIADO = 6,
        SEPARADO = 7, // O pedido está separado.
        MOBILE = 9,// O pedido ecommerce foi criado no Mobile (não movimenta estoque).
        MOBILE_MONTADO = 30,
    }

    /// <summary>
    /// INDEFINIDO is 999 rather than 0, so the default value 0 names no regime.
    /// </summary>
    public enum RegimeTributario
    {
        [Display(Name = "LUCRO_REAL")]
        LUCRO_REAL = 1,
        [Display(Name = "LUCRO_PRESUMIDO")]
        LUCRO_PRESUMIDO = 2,
        [Display(Name = "MICRO_EMPRESA")]
        MICRO_EMPRESA = 15,
        [Display(Name = "EMPRESA_ESTRANGEIRA")]
        EMPRESA_ESTRANGEIRA = 40,
        [Display(Name = "LUCRO_REAL_ZONA_FRANCA_LIVRE_MERCADO")]
        LUCRO_REAL_ZONA_FRANCA_LIVRE_MERCADO = 41,
        [Display(Name = "LUCRO_PRESUMIDO_ZONA_FRANCA_LIVRE_MERCADO")]
        LUCRO_PRESUMIDO_ZONA_FRANCA_LIVRE_MERCADO = 42,
        [Display(Name = "SIMPLES_ZONA_FRANCA_LIVRE_MERCADO")]
        SIMPLES_ZONA_FRANCA_LIVRE_MERCADO = 55,
        [Display(Name = "EMPRESA_COMERCIAL_INDUSTRIA")]
        EMPRESA_COMERCIAL_INDUSTRIA = 98,
        [Display(Name = "NAO_CONTRIBUINTE")]
        NAO_CONTRIBUINTE = 99,
        [Display(Name = "INDEFINIDO")]
        INDEFINIDO = 999
    }

    /// <summary>
    /// NaoSeAplica (100) and OperacaoPresencialForaDoEstabelecimento (5) are declared out of
    /// numeric order; the values used are 0 to 5, 9 and 100.
    /// </summary>
    public enum IndicadorPresenca
    {
        [Display(Name = "Indefinido")]
        Indefinido = 0,
        [Display(Name = "NaoSeAplica")]
        NaoSeAplica = 100,
        [Display(Name = "OperacaoPresencial")]
        OperacaoPresencial = 1,
        [Display(Name = "OperacaoPelaInternet")]
        OperacaoPelaInternet = 2,
        [Display(Name = "OperacaoPorTeleatendimento")]
        OperacaoPorTeleatendimento = 3,
        [Display(Name = "NFCeComEntregaEmDomicilio")]
        NFCeComEntregaEmDomicilio = 4,
        [Display(Name = "OperacaoNaoPresencialOutros")]
        OperacaoNaoPresencialOutros = 9,
        [Display(Name = "OperacaoPresencialForaDoEstabelecimento")]
        OperacaoPresencialForaDoEstabelecimento = 5
    }

    /// <summary>
    /// 0 is Indefinido; 9 and 100 carry the same no-freight and CIF meanings they have in
    /// FretePagoAPagar.
    /// </summary>
    public enum ModalidadeFrete
    {
        [Display(Name = "Indefinido")]
        Indefinido = 0,
        [Display(Name = "ContratacaoFretePoContaDoRemetenteCIF")]
        ContratacaoFretePoContaDoRemetenteCIF = 100,
        [Display(Name = "ContratacaFretePorcontaDoDestinatarioFOB")]
        ContratacaFretePorcontaDoDestinatarioFOB = 1,
        [Display(Name = "ContratacaFretePorContaDoRemetenteFOB")]
        ContratacaFretePorContaDoRemetenteFOB = 2,
        [Display(Name = "SemOcorrenciaDeTransporte")]
        SemOcorrenciaDeTransporte = 9,
        [Display(Name = "TransporteProprioPorContaDeTerceiro")]
        TransporteProprioPorContaDeTerceiro = 3,
        [Display(Name = "TransporteProprioPorContaDoDestinatario")]
        TransporteProprioPorContaDoDestinatario = 4
    }

    /// <summary>
    /// Values 0 to 6 are contiguous, with 0 as Indefinido.
    /// </summary>
    public enum Incidencia
    {
        [Display(Name = "Indefinido")]
        Indefinido = 0,
        [Display(Name = "AgregarAoValorTotalDaNotaIPISobreOValorDoItem")]
        AgregarAoValorTotalDaNotaIPISobreOValorDoItem = 1,
        [Display(Name = "DescontarDoValorTotalDaNotaIRRFASerRecolhido")]
        DescontarDoValorTotalDaNotaIRRFASerRecolhido = 2,
        [Display(Name = "DestacaValorDoImpostoICMSSobreValorDaNota")]
        DestacaValorDoImpostoICMSSobreValorDaNota = 3,
        [Display(Name = "DesembutiReagregarOValordoImpostoIPIsVendaCupom")]
        DesembutiReagregarOValordoImpostoIPIsVendaCupom = 4,
        [Display(Name = "EmbutirEDestacarOValorDoImpostoICMSQuandoTabelaDeprecaoLiquidaDeICMSEmbutido")]
        EmbutirEDestacarOValorDoImpostoICMSQuandoTabelaDeprecaoLiquidaDeICMSEmbutido = 5,
        [Display(Name = "AgregarSomenteNoTotalDaNotaIPIEeICMSSTSNDaDevolucao")]
        AgregarSomenteNoTotalDaNotaIPIEeICMSSTSNDaDevolucao = 6
    }
    /// <summary>
    /// Values are grouped in tens, with 10 to 12 for industrial and commercial firms, 20 to 22 for
    /// energy, communication and transport, and 99 for natural persons. Display names are
    /// PascalCase rather than the upper-case member names. There is no 0 member.
    /// </summary>
    public enum IndicadorFiscal
    {
        [Display(Name = "EmpresaIndustrial")]
        EMPRESA_INDUSTRIAL = 10, // --Empresa Industrial: Contribuinte ICMS ou ISS que exerça atividade industrial. OBS: Antiga Tabela de Preços: "IND".
        [Display(Name = "EmpresaComercial")]
        EMPRESA_COMERCIAL = 11, // --Empresa Comercial: Contribuinte ICMS ou ISS que exerça atividade comercial. OBS: Controlar no cadastro de filiais. Antiga Tabela de Preços: "VAR".
        [Display(Name = "EmpresaComercialEquiparadaIndustria")]
        EMPRESA_COMERCIAL_EQUIPARADA_INDUSTRIA = 12, // --Empresa Comercial Equiparada à Industria: Contribuinte ICMS ou ISS que exerça atividade comercial, mas está equiparada à industrial. OBS: Controlar no cadastro de filiais.
        [Display(Name = "DistribuidoraEnergiaEletrica")]
        DISTRIBUIDORA_ENERGIA_ELETRICA = 20, // --Empresa Distribuidora de Energia Elétrica
        [Display(Name = "EmpresaComunicacao")]
        EMPRESA_COMUNICACAO = 21, // --Empresa de Comunicação
        [Display(Name = "EmpresaTransporte")]
        EMPRESA_TRANSPORTE = 22, // --Empresa de Transporte
        [Display(Name = "ProdutorRural")]
        PRODUTOR_RURAL = 30, // --Produtor Rural: Contribuinte ICMS que exerça atividade agropecuária, possua Insc. Produtor Rural, não seja equiparado a Industrial, ou, etc. OBS: Consultar diretivas TP 035 e TP 034.
        [Display(Name = "ComercialImportadoraExportadora")]
        COMERCIAL_IMPORTADORA_EXPORTADORA = 40, // --Comercial Importadora/Exportadora
        [Display(Name = "PrestadorServicosISSQN")]
        PRESTADOR_SERVICOS_ISSQN = 50, // --Prestador de Serviços de Qualquer Natureza não sujeito ao ICMS (sujeito ao ISSQN). Equivalente an IND 40, com IM, sem IE. Antiga Tabela de Preços: "ISS".
        [Display(Name = "Ambulante")]
        AMBULANTE = 60, // --Ambulante
        [Display(Name = "OrgaoPublico")]
        ORGAO_PUBLICO = 70, // --Órgão Público: Empresas do Governo Federal, Estadual ou Municipal, Fundações Públicas, Entidades da Administração indireta (no caso do ICMS). Tabela de Preços IND.
        [Display(Name = "ArmazemGeralDeposito")]
        ARMAZEM_GERAL_DEPOSITO = 90, // --Armazém Geral / Depósito Fechado: Empresa que preste exclusivamente serviços de armazenagem de mercadorias a terceiros.
        [Display(Name = "FeitaExposicaoBazaar")]
        FEIRA_EXPOSICAO_BAZAR = 91, // --Feira / Exposição / Bazaar: Empresa que realize comercialização de mercadorias em locais como feiras, exposições, bazaars e assemelhados.
        //--Outros
        [Display(Name = "PessoaFisica")]
        PESSOA_FISICA = 99 // --Pessoa Física
    }

    /// <summary>
    /// Indefinido is 0; 1 and 2 are the two stock-handling choices.
    /// </summary>
    public enum RomaneioGerenciaEstoque
    {
        [Display(Name = "Indefinido")]
        Indefinido = 0,
        [Display(Name = "Abate")]
        Abate = 1,
        [Display(Name = "Reserva")]
        Reserva = 2
    }

    /// <summary>
    /// Values 0 to 4 are contiguous; the accented Devolução is a legal identifier.
    /// </summary>
    public enum FinalidadeEmissaoNf
    {
        [Display(Name = "Indefinido")]
        Indefinido = 0,
        [Display(Name = "NormalRetorno")]
        NormalRetorno = 1,
        [Display(Name = "Complementar")]
        Complementar = 2,
        [Display(Name = "Ajuste")]
        Ajuste = 3,
        [Display(Name = "Devolução")]
        Devolução = 4
    }

    /// <summary>
    /// Only 90 and 20 are declared, with the higher one first, and there is no 0 member.
    /// </summary>
    public enum TipoNfRelacao
    {
        [Display(Name = "NfCupomFiscal")]
        NfCupomFiscal = 90,
        [Display(Name = "Devolucao")]
        Devolucao = 20
    }

    /// <summary>
    /// Debit/credit side of an amount, as the sign it is multiplied by: a credit is negative.
    /// </summary>
    public enum IndicadorOperacao
    {
        /// <summary>
        /// The enum declares only this member; multiplying an amount by (int)IndicadorOperacao.CR
        /// flips its sign, so 150 becomes -150.
        /// </summary>
        CR = -1
    }
}
