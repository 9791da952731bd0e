/*
 * Defines the Entity Framework Core context for the application's database. It exposes one DbSet
 * per mapped entity, adds a command interceptor built from the application configuration,
 * registers a model-building convention, and declares the default collation and a set of database
 * sequences. The provider resolver goes to the DbContextBase constructor, and the configuration is
 * kept for OnConfiguring, which EF Core runs when the context first needs its options.
 * OnModelCreating applies the entity type configurations found in the context's assembly before
 * the sequence definitions, so sequence settings made here are applied after any made by those
 * configurations.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework.Conventions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace Beltaro.NeoX.Infrastructure.EntityFramework;

public class NeoXContext : DbContextBase
{
    /// <summary>
    /// Kept so OnConfiguring can pass it to the command interceptor. It is set in the constructor
    /// and never reassigned.
    /// </summary>
    private readonly IConfiguration _configuration;

    /// <summary>
    /// The resolver is passed straight to DbContextBase. After storing the configuration, the
    /// constructor tries to align the command timeout with the connection's open timeout.
    /// </summary>
    public NeoXContext(IDatabaseProviderResolver databaseResolver, IConfiguration configuration) : base(databaseResolver)
    {
        // This must come before the Database access below. Resolving the connection builds the
        // context's services, which runs OnConfiguring, and that method reads this field.
        _configuration = configuration;
        // Any exception raised while resolving the connection or setting the timeout is discarded.
        // The context is still created, and commands keep whatever timeout was in effect before.
        try
        {
            // Both values are in seconds. If the connection reports a 30-second open timeout, each
            // command issued through this context may also run for up to 30 seconds before timing
            // out.
            Database.SetCommandTimeout(Database.GetDbConnection().ConnectionTimeout);
        }
        catch
        {

        }
    }


    /// <summary>
    /// Registers a new NeoXDbCommandInterceptor for this context, built from the stored
    /// configuration, and then lets DbContextBase finish configuring the options.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // The interceptor is added before the base call, so it is already part of the options
        // builder when DbContextBase adds its own settings.
        optionsBuilder.AddInterceptors(new NeoXDbCommandInterceptor(_configuration));
        base.OnConfiguring(optionsBuilder);
    }
    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        // The factory ignores the service provider it receives. It creates the convention when EF
        // Core assembles the convention set for the model.
        configurationBuilder.Conventions.Add(_ => new BlankTriggerAddingConvention());
    }
    /// <summary>
    /// EF Core assigns a DbSet instance to each of these properties when the context is
    /// constructed. Unless an entity configuration sets a table name, EF Core uses the property
    /// name as the table name, so renaming a property can change the mapped table.
    /// </summary>
    public virtual DbSet<FinAdmCartao> FinAdmCartaos { get; set; }

    public virtual DbSet<FinAdmCartaoTarifa> FinAdmCartaoTarifas { get; set; }
    public virtual DbSet<GeoCep> GeoCeps { get; set; }

    public virtual DbSet<GeoMoedaIndicador> GeoMoedaIndicadors { get; set; }

    public virtual DbSet<GeoMunicipio> GeoMunicipios { get; set; }

    public virtual DbSet<GeoPais> GeoPais { get; set; }

    public virtual DbSet<GeoRegiao> GeoRegiaos { get; set; }

    public virtual DbSet<GeoRegiaoMembro> GeoRegiaoMembros { get; set; }

    public virtual DbSet<GeoUnidadeFederacao> GeoUnidadeFederacaos { get; set; }

    /// <summary>
    /// A property's name does not have to match its entity's name; queries use the property names
    /// exactly as declared here.
    /// </summary>
    public virtual DbSet<LjvOperacaoVenda> LjvOperacaoVendas { get; set; }
    public virtual DbSet<LjvLancamentoTipo> LjvLancamentoTipos { get; set; }
    public virtual DbSet<LjvCondicaoPagamento> LjvCondicaoPagamentos { get; set; }
    public virtual DbSet<LjvAtendimentoPgtoAlteracao> LjvAtendimentoPgtoAlteracoes { get; set; }
    public virtual DbSet<LjvPedidoPgto> LjvPedidoPgto { get; set; }
    public virtual DbSet<LjvPedidoEntrega> LjvPedidoEntrega { get; set; }
    public virtual DbSet<LjvPedidoItem> LjvPedidoItem { get; set; }
    public virtual DbSet<LjvPedido> LjvPedido { get; set; }
    public virtual DbSet<LjvPedidoLog> LjvPedidoLog { get; set; }
    public virtual DbSet<PrdGradePosicao> PrdGradePosicao { get; set; }

    public virtual DbSet<PrdGrade> PrdGrade { get; set; }
    public virtual DbSet<LjvMotivoCancelamento> LjvMotivoCancelamento { get; set; }
    public virtual DbSet<LjvMotivoDesconto> LjvMotivoDesconto { get; set; }
    public virtual DbSet<PrdArtigoCanalVendum> PrdArtigoCanalVendum { get; set; }
    public virtual DbSet<LjvCanalVendaLoja> LjvCanalVendaLoja { get; set; }
    public virtual DbSet<LjvCanalVendum> LjvCanalVenda { get; set; }
    public virtual DbSet<LjvLoja> LjvLojas { get; set; }
    public virtual DbSet<LjvAtendimento> LjvAtendimentos { get; set; }
    public virtual DbSet<LjvAtendimentoItem> LjvAtendimentoItems { get; set; }
    public virtual DbSet<LjvAtendimentoDocFiscal> LjvAtendimentoDocFiscais { get; set; }
    public virtual DbSet<LjvAtendimentoImposto> LjvAtendimentoImpostos { get; set; }
    public virtual DbSet<LjvTipoPgto> LjvTipoPgtos { get; set; }
    public virtual DbSet<LnfDiDeclaracaoImportacao> LnfDiDeclaracaoImportacaos { get; set; }
    public virtual DbSet<LnfNotaFiscalAtendimento> LnfNotaFiscalAtendimentos { get; set; }
    public virtual DbSet<LnfNotaFiscalEntrada> LnfNotaFiscalEntradas { get; set; }
    public virtual DbSet<LnfNotaFiscalItemEntrada> LnfNotaFiscalItemEntradas { get; set; }
    public virtual DbSet<LnfNotaFiscalItemEntradaImposto> LnfNotaFiscalItemEntradaImpostos { get; set; }
    public virtual DbSet<LnfNotaFiscalSaida> LnfNotaFiscalSaidas { get; set; }
    public virtual DbSet<LnfNotaFiscalItemSaida> LnfNotaFiscalItemSaidas { get; set; }
    public virtual DbSet<LnfNotaFiscalItemSaidaImposto> LnfNotaFiscalItemSaidaImpostos { get; set; }
    public virtual DbSet<LnfNotaFiscalXml> LnfNotaFiscalXmls { get; set; }
    public virtual DbSet<LnfNotaFiscalRelacionado> LnfNotaFiscalRelacionados { get; set; }
    public virtual DbSet<LnfInutilizacao> LnfInutilizacaos { get; set; }
    public virtual DbSet<LnfInutilizacaoNf> LnfInutilizacaoNfs { get; set; }
    public virtual DbSet<LcfImpostoCst> LcfImpostoCsts { get; set; }
    public virtual DbSet<LcfImposto> LcfImpostos { get; set; }
    public virtual DbSet<LcfCodigoFiscalOperacao> LcfCodigoFiscalOperacoes { get; set; }
    public virtual DbSet<LcfOrigemMercadoria> LcfOrigemMercadorias { get; set; }
    public virtual DbSet<LcfClassificacaoFiscal> LcfClassificacaoFiscals { get; set; }
    public virtual DbSet<LcfCodEspecificadorSt> LcfCodEspecificadorSts { get; set; }
    public virtual DbSet<LcfEnquadramentoLegal> LcfEnquadramentoLegal { get; set; }
    public virtual DbSet<LcfCodigoBeneficioFiscal> LcfCodigoBeneficioFiscal { get; set; }
    public virtual DbSet<LcfMotivoDesoneracao> LcfMotivoDesoneracao { get; set; }
    public virtual DbSet<LcfCodEspecificadorStClassif> LcfCodEspecificadorStClassifs { get; set; }
    public virtual DbSet<LcfFinalidade> LcfFinalidades { get; set; }
    public virtual DbSet<LcfImpostoRegra> LcfImpostoRegra { get; set; }
    public virtual DbSet<LcfImpostoRegraAutoriza> LcfImpostoRegraAutoriza { get; set; }
    public virtual DbSet<LcfImpostoRegraLocal> LcfImpostoRegraLocal { get; set; }
    public virtual DbSet<LcfRtCreditoPresumido> LcfRtCreditoPresumido { get; set; }
    public virtual DbSet<LcfRtClassificacaoTributaria> LcfRtClassificacaoTributaria { get; set; }
    public virtual DbSet<PrdSkuProduto> PrdSkuProdutos { get; set; }
    public virtual DbSet<PrdSkuCodigoBarra> PrdSkuCodigoBarra { get; set; }
    public virtual DbSet<PrdArtigo> PrdArtigos { get; set; }
    public virtual DbSet<PrdSkuExterno> PrdSkuExterno { get; set; }
    public virtual DbSet<PrdArtigoBandeira> PrdArtigoBandeira { get; set; }
    public virtual DbSet<PrdArtigoAtributo> PrdArtigoAtributo { get; set; }
    public virtual DbSet<PrdMercadologico> PrdMercadologicos { get; set; }
    public virtual DbSet<PrdMercadologicoGrupo> PrdMercadologicoGrupo { get; set; }
    public virtual DbSet<PrdItemFiscalSku> PrdItemFiscalSkus { get; set; }
    public virtual DbSet<PrdItemFiscal> PrdItemFiscals { get; set; }
    public virtual DbSet<PrdArtigoVarianteValor> PrdArtigoVarianteValors { get; set; }
    public virtual DbSet<PrdClasseVarianteNivel> PrdClasseVarianteNivel { get; set; }
    public virtual DbSet<PrdGrupoClasse> PrdGrupoClasse { get; set; }
    public virtual DbSet<PrdClasseVariante> PrdClasseVariante { get; set; }
    public virtual DbSet<PrdClasse> PrdClasse { get; set; }
    public virtual DbSet<PrdSkuFornecedor> PrdSkuFornecedores { get; set; }
    public virtual DbSet<PrdTabelaPreco> PrdTabelaPrecos { get; set; }
    public virtual DbSet<PrdTabelaPrecoGrupo> PrdTabelaPrecoGrupos { get; set; }
    public virtual DbSet<StkRomaneio> StkRomaneios { get; set; }
    public virtual DbSet<StkRomaneioNf> StkRomaneioNfs { get; set; }
    public virtual DbSet<StkRomaneioAjuste> StkRomaneiosAjuste { get; set; }
    public virtual DbSet<StkCusto> StkCustos { get; set; }
    public virtual DbSet<StkDeposito> StkDepositos { get; set; }
    public virtual DbSet<StkSaldoSku> StkSaldoSkus { get; set; }
    public virtual DbSet<StkSaldoLoteItemExterno> StkSaldoLoteItemExterno { get; set; }
    public virtual DbSet<StkSaldoLoteExterno> StkSaldoLoteExterno { get; set; }
    public virtual DbSet<TbcClienteAtacado> TbcClienteAtacados { get; set; }
    public virtual DbSet<TbcFilial> TbcFiliais { get; set; }
    public virtual DbSet<TbcPfj> TbcPfjs { get; set; }
    public virtual DbSet<TbcPfjEndereco> TbcPfjEnderecos { get; set; }
    public virtual DbSet<TbcTransportadora> TbcTransportadora { get; set; }
    public virtual DbSet<TbcIntermediadorTransacao> TbcIntermediadorTransacoes { get; set; }
    public virtual DbSet<TbcIntermediadorTransacaoFilial> TbcIntermediadorTransacaoFiliais { get; set; }
    public virtual DbSet<TcsAtributo> TcsAtributos { get; set; }
    public virtual DbSet<TcsAtributoDefinicao> TcsAtributoDefinicaos { get; set; }
    public virtual DbSet<TcsParametroValor> TcsParametroValor { get; set; }
    public virtual DbSet<TcsMoedaIndicador> TcsMoedaIndicadors { get; set; }
    public virtual DbSet<TcsSistemaIntegracao> TcsSistemaIntegracao { get; set; }
    public virtual DbSet<TbcGrupoEconomico> TbcGrupoEconomicos { get; set; }
    public virtual DbSet<TbcUnidadeMedida> TbcUnidadeMedidas { get; set; }
    public virtual DbSet<TbcFornecedor> TbcFornecedores { get; set; }
    public virtual DbSet<CrmPfj> CrmPfj { get; set; }
    public virtual DbSet<LjvCaixaCtrl> LjvCaixaCtrl { get; set; }
    public virtual DbSet<LjvTerminal> LjvTerminais { get; set; }
    public virtual DbSet<LjvVendedor> LjvVendedor { get; set; }
    public virtual DbSet<TbcBandeiraRede> TbcBandeiraRede { get; set; }
    public virtual DbSet<PrdStatus> PrdStatus { get; set; }
    public virtual DbSet<CrmPfjEndereco> CrmPfjEndereco { get; set; }
    public virtual DbSet<CrmPfjEndEletronico> CrmPfjEndEletronico { get; set; }
    public virtual DbSet<CrmPfjTelefone> CrmPfjTelefone { get; set; }
    public virtual DbSet<CrmTipoCliente> CrmTipoClientes { get; set; }
    public virtual DbSet<LnfNotaFiscalLog> LnfNotaFiscalLog { get; set; }
    public virtual DbSet<LgePedido> LgePedidos { get; set; }
    public virtual DbSet<LgePedidoItem> LgePedidoItems { get; set; }
    public virtual DbSet<StkMovSkuIntegracao> StkMovSkuIntegracaos { get; set; }
    public virtual DbSet<StkMovSkuIntegracaoLog> StkMovSkuIntegracaoLogs { get; set; }
    public virtual DbSet<LnfNotaFiscalItemEntradaRomaneio> LnfNotaFiscalItemEntradaRomaneios { get; set; }
    public virtual DbSet<LnfNotaFiscalItemSaidaRomaneio> LnfNotaFiscalItemSaidaRomaneios { get; set; }
    public virtual DbSet<LgePedidoStatus> LgePedidoStatuses { get; set; }
    public virtual DbSet<MvdDocumentoSequencialMelravia> MvdDocumentoSequencialGpecons { get; set; }
    public virtual DbSet<LoteIntegracao> LotesIntegracao { get; set; }
    public virtual DbSet<LnfStatusNotaFiscalDome> LnfStatusNotaFiscalDome { get; set; }
    public virtual DbSet<VwLjvCaixaCtrlPeriodo> VwLjvCaixaCtrlPeriodos { get; set; }
    public virtual DbSet<PrdSkuEmbalagem> PrdSkuEmbalagens { get; set; }
    public virtual DbSet<PrdSkuEpc> PrdSkuEpcs { get; set; }
    public virtual DbSet<StkRomaneioItemEpc> StkRomaneioItemEpcs { get; set; }
    public virtual DbSet<DocClassificador> DocClassificadors { get; set; }
    public virtual DbSet<DocMultimidiaTabela> DocMultimidiaTabelas { get; set; }
    public virtual DbSet<DocMultimidia> DocMultimidia { get; set; }

    /// <summary>
    /// Builds the model in three steps: the default collation, then the assembly's entity
    /// configurations, then the sequences.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Sets the model's default collation to a SQL Server collation that compares text without
        // regard to case or accents. Migrations use this value when they create the database.
        modelBuilder.HasAnnotation("Relational:Collation", "Latin1_General_CI_AI");

        // GetType() returns the runtime type. For a context derived in another assembly, the
        // configurations are read from that assembly rather than from this one.
        modelBuilder.ApplyConfigurationsFromAssembly(GetType().Assembly);
        // HasSequence returns the existing sequence when the same name and schema are already in
        // the model. Running this last means the values set here win over any set earlier for the
        // same sequence.
        ApplyConfigurationsSequence(modelBuilder);
    }

    /// <summary>
    /// Each call declares a long-typed sequence in the named schema. When StartsAt is omitted, the
    /// sequence starts at 1, and every sequence increments by 1. The method is static and
    /// protected, so a derived context can apply the same sequences. Changing a value here changes
    /// the model, and a new migration would carry that difference to the database.
    /// </summary>
    protected static void ApplyConfigurationsSequence(ModelBuilder modelBuilder)
    {
        // StartsAt sets the first value handed out, and HasMin sets the lowest value the sequence
        // may hold. Here both are 272, so the first value is 272.
        modelBuilder.HasSequence("LCF_IMPOSTO_REGRA_SEQ", "LX_LCF").StartsAt(272L).HasMin(272L);

        modelBuilder.HasSequence("LCF_REGRA_CFOP_SEQ", "LX_LCF").StartsAt(470L).HasMin(470L);

        // Several sequences use large start values. They are copied into the model exactly as
        // given, and the minimum is set equal to the start.
        modelBuilder.HasSequence("LJV_ATENDIMENTO_ACAO_PROMOCAO_SEQ", "LX_LJV").StartsAt(260828591773824L).HasMin(260828591773824L);

        // This sequence has an explicit start of 0 and no minimum declared in the model.
        modelBuilder.HasSequence("LJV_ATENDIMENTO_ATRIBUTO_SEQ", "LX_LJV").StartsAt(0L);

        // Here the start value is 313 above the minimum, so the first value is 281407031309800.
        // Values below that, down to the minimum, are still within the allowed range.
        modelBuilder.HasSequence("LJV_ATENDIMENTO_DESCONTO_SEQ", "LX_LJV").StartsAt(281407031309800L).HasMin(281407031309487L);

        // The start value is set far above the declared minimum. Only the start value decides the
        // first number generated.
        modelBuilder.HasSequence("LJV_ATENDIMENTO_DOC_FISCAL_SEQ", "LX_LJV").StartsAt(1348053023079559L).HasMin(281129515588641L);

        // No start value is given, so this sequence begins at the default of 1 even though values
        // down to 0 are allowed.
        modelBuilder.HasSequence("LJV_ATENDIMENTO_ENTREGA_ENDERECO_SEQ", "LX_LJV").HasMin(0L);

        modelBuilder.HasSequence("LJV_ATENDIMENTO_ENTREGA_SEQ", "LX_LJV").HasMin(0L);

        modelBuilder.HasSequence("LJV_ATENDIMENTO_ENTREGA_TRANSPORTADORA_SEQ", "LX_LJV").HasMin(0L);

        modelBuilder.HasSequence("LJV_ATENDIMENTO_IMPOSTO_SEQ", "LX_LJV").StartsAt(281418582629276L).HasMin(281418582617799L);

        modelBuilder.HasSequence("LJV_ATENDIMENTO_ITEM_SEQ", "LX_LJV").StartsAt(281092688461511L).HasMin(281092688457743L);

        modelBuilder.HasSequence("LJV_ATENDIMENTO_PGTO_SEQ", "LX_LJV").StartsAt(281352509565280L).HasMin(281352509562505L);

        modelBuilder.HasSequence("LJV_ATENDIMENTO_SEQ", "LX_LJV").StartsAt(1294176321491603L).HasMin(1294176321488562L);

        modelBuilder.HasSequence("LJV_ATENDIMENTO_VENDEDOR_SEQ", "LX_LJV").StartsAt(281403911636667L).HasMin(281403911634097L);

        modelBuilder.HasSequence("LJV_CAIXA_CTRL_SEQ", "LX_LJV").StartsAt(279545371291018L).HasMin(279545371289971L);

        modelBuilder.HasSequence("LJV_CAIXA_FECHAMENTO_SEQ", "LX_LJV").StartsAt(273572936479607L).HasMin(273572936479607L);

        modelBuilder.HasSequence("LJV_CAIXA_LANCAMENTO_SEQ", "LX_LJV").StartsAt(280910521413556L).HasMin(280910521413556L);

        modelBuilder.HasSequence("LJV_CAIXA_RECEBIMENTO_DOC_SEQ", "LX_LJV").StartsAt(68L).HasMin(68L);

        modelBuilder.HasSequence("LJV_CAIXA_RECEBIMENTO_SEQ", "LX_LJV").StartsAt(68L).HasMin(68L);

        modelBuilder.HasSequence("LJV_CTRL_LOG_SEQ", "LX_LJV").StartsAt(281329175439351L).HasMin(281329175439351L);

        modelBuilder.HasSequence("LJV_CTRL_SEQ", "LX_LJV").StartsAt(281054424888652L).HasMin(281054424888652L);

        modelBuilder.HasSequence("LJV_ECF_OPERACAO_SEQ", "LX_LJV").StartsAt(281446572031372L).HasMin(281446572031372L);

        modelBuilder.HasSequence("LJV_ECF_REDUCAO_GERENCIAL_SEQ", "LX_LJV").StartsAt(271097394049533L).HasMin(271097394049533L);

        modelBuilder.HasSequence("LJV_ECF_REDUCAO_NAO_FISCAL_SEQ", "LX_LJV").StartsAt(233086606543122L).HasMin(233086606543122L);

        modelBuilder.HasSequence("LJV_ECF_REDUCAO_PGTO_SEQ", "LX_LJV").StartsAt(281302983248824L).HasMin(281302983248824L);

        modelBuilder.HasSequence("LJV_ECF_REDUCAO_TOTALIZADOR_SEQ", "LX_LJV").StartsAt(281437018260910L).HasMin(281437018260910L);

        modelBuilder.HasSequence("LJV_ECF_SEQ", "LX_LJV").StartsAt(280908049024267L).HasMin(280908049024267L);

        modelBuilder.HasSequence("LJV_PEDIDO_ENTREGA_LISTA_SEQ", "LX_LJV").HasMin(0L);

        // A minimum of 1 matches the default start, so the first value is 1 and the sequence never
        // produces a value below 1.
        modelBuilder.HasSequence("LJV_PEDIDO_ENTREGA_SEQ", "LX_LJV").HasMin(1L);

        // Unlike the other order sequences, which start at 1 or at a large value, this one starts
        // at 281.
        modelBuilder.HasSequence("LJV_PEDIDO_ITEM_SEQ", "LX_LJV").StartsAt(281L).HasMin(281L);

        modelBuilder.HasSequence("LJV_PEDIDO_PGTO_RATEIO_SEQ", "LX_LJV").HasMin(1L);

        modelBuilder.HasSequence("LJV_PEDIDO_PGTO_SEQ", "LX_LJV").HasMin(1L);

        modelBuilder.HasSequence("LJV_PEDIDO_SEQ", "LX_LJV").StartsAt(270817747806300L).HasMin(270817747806300L);

        modelBuilder.HasSequence("LJV_PEDIDO_VENDEDOR_SEQ", "LX_LJV").StartsAt(6L).HasMin(6L);

        // The only sequence in the PRD schema with explicit bounds; it starts at 6 and never goes
        // below 6.
        modelBuilder.HasSequence("PRD_ARTIGO_SEQ", "LX_PRD").StartsAt(6L).HasMin(6L);

        // Declared with every default: a long type, a start of 1, and an increment of 1.
        modelBuilder.HasSequence("PRD_SKU_EMBALAGEM_SEQ", "LX_PRD");
    }
}
