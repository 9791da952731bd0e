/*
 * Builds the Entity Framework Core model for the ERP tables: one DbSet per table, one added
 * convention, and a model-building method that names each table's key and its relationships. The
 * context is built from a provider resolver that goes straight to DbContextBase. When EF Core
 * builds the model, the base class runs first, then the mapping classes, then the inline blocks,
 * so a later call that sets the same thing replaces an earlier one. Composite keys are anonymous
 * objects, and a composite foreign key is matched to the principal's key by position, so the order
 * of its members matters. Two types are declared keyless here; one of them is read on the InMemory
 * provider through a query over the payment condition tables.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.Conventions;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.Mapping;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework;

/// <summary>
/// Main context of the ERP tables. Keys and relationships follow the key fields of each table;
/// the tables that have a mapping class in Mapping take it from there.
/// </summary>
public class TeltaRenContext : DbContextBase
{
    /// <summary>
    /// The provider resolver is this context's only dependency and goes to DbContextBase unchanged;
    /// this class adds no options or connection setup of its own.
    /// </summary>
    public TeltaRenContext(IDatabaseProviderResolver databaseResolver) : base(databaseResolver)
    {
    }

    /// <summary>
    /// Each table is a virtual DbSet with a public setter, which EF Core fills in when the context
    /// is created, and a subclass can override it. Property names often differ from type names, as
    /// with AdministradorasCartaos or LojaVenda for LojaVendum, so search by type to find a table's
    /// set.
    /// </summary>
    public virtual DbSet<AdministradorasCartao> AdministradorasCartaos { get; set; }
    public virtual DbSet<AfLocalEntrada> AfLocalEntradas { get; set; }
    public virtual DbSet<AfLocalSaida> AfLocalSaidas { get; set; }
    public virtual DbSet<Banco> Bancos { get; set; }
    public virtual DbSet<CadastroCliFor> CadastroCliFors { get; set; }
    public virtual DbSet<CadastroItemFiscal> CadastroItemFiscal { get; set; }
    public virtual DbSet<ClassifFiscalImposto> ClassifFiscalImpostos { get; set; }
    public virtual DbSet<ClassifFiscal> ClassifFiscals { get; set; }
    public virtual DbSet<ClienteAtacBloq> ClienteAtacBloqs { get; set; }
    public virtual DbSet<ClienteAtacPont> ClienteAtacPonts { get; set; }
    public virtual DbSet<ClienteAtacTipo> ClienteAtacTipos { get; set; }
    public virtual DbSet<ClienteConceito> ClienteConceitos { get; set; }
    public virtual DbSet<ClienteVarTipo> ClienteVarTipos { get; set; }
    public virtual DbSet<ClientesAtacado> ClientesAtacados { get; set; }
    public virtual DbSet<ClientesVarejo> ClientesVarejos { get; set; }
    public virtual DbSet<CmDataFechamento> CmDataFechamentos { get; set; }
    /// <summary>
    /// This set and several below (Entradas, NaturezasEntradas, Parametros, PropFiliais) share
    /// their name with their entity type, so the type name alone marks them.
    /// </summary>
    public virtual DbSet<Compras> Compras { get; set; }
    public virtual DbSet<CondEntPgtos> CondEntPgtos { get; set; }
    /// <summary>
    /// CondSaidasPgtos is declared keyless in OnModelCreating, so rows read through this set are
    /// not tracked and SaveChanges cannot write them.
    /// </summary>
    public virtual DbSet<CondSaidasPgtos> CondSaidasPgtos { get; set; }
    public virtual DbSet<ConsumiveisPreco> ConsumiveisPrecos { get; set; }
    public virtual DbSet<ConsumiveisPrecosFilial> ConsumiveisPrecosFilial { get; set; }
    public virtual DbSet<ContatoEmail> ContatoEmails { get; set; }
    public virtual DbSet<ContatoEndereco> ContatoEnderecos { get; set; }
    public virtual DbSet<ContatoTelefone> ContatoTelefones { get; set; }
    public virtual DbSet<Contato> Contatos { get; set; }
    public virtual DbSet<CredenciadoraCartao> CredenciadoraCartaos { get; set; }
    public virtual DbSet<CtbContaPlano> CtbContaPlanos { get; set; }
    public virtual DbSet<CtbEspecieSerie> CtbEspecieSeries { get; set; }
    public virtual DbSet<CtbExcecaoGrupo> CtbExcecaoGrupos { get; set; }
    public virtual DbSet<CtbExcecaoImpostoItem> CtbExcecaoImpostoItems { get; set; }
    public virtual DbSet<CtbExcecaoImposto> CtbExcecaoImpostos { get; set; }
    public virtual DbSet<CtbFechamento> CtbFechamentos { get; set; }
    public virtual DbSet<CtbFilialRateioItem> CtbFilialRateioItems { get; set; }
    public virtual DbSet<CtbLancamentoItem> CtbLancamentoItems { get; set; }
    public virtual DbSet<CtbLxCaracteristicaCfop> CtbLxCaracteristicaCfops { get; set; }
    public virtual DbSet<CtbLxImpostoTipo> CtbLxImpostoTipos { get; set; }
    public virtual DbSet<CtbLxIndicadorCfop> CtbLxIndicadorCfops { get; set; }
    public virtual DbSet<CtbLxIndicadorFiscalTerceiro> CtbLxIndicadorFiscalTerceiros { get; set; }
    public virtual DbSet<CtbLxNaturezasOperacao> CtbLxNaturezasOperacaos { get; set; }
    public virtual DbSet<CtbLxTipoOperacao> CtbLxTipoOperacaos { get; set; }
    public virtual DbSet<Empresa> Empresas { get; set; }
    public virtual DbSet<Entradas> Entradas { get; set; }
    public virtual DbSet<EntradasImposto> EntradasImpostos { get; set; }
    public virtual DbSet<EntradasItem> EntradasItens { get; set; }
    public virtual DbSet<EstoqueProduto> EstoqueProdutos { get; set; }
    public virtual DbSet<FaturamentoItem> FaturamentoItems { get; set; }
    public virtual DbSet<FaturamentoProd> FaturamentoProds { get; set; }
    public virtual DbSet<Faturamento> Faturamentos { get; set; }
    public virtual DbSet<Filial> Filiais { get; set; }
    public virtual DbSet<FormaPgtoParcela> FormaPgtoParcelas { get; set; }
    /// <summary>
    /// Besides being a table, FormaPgtos is the source of the InMemory query for CondSaidasPgtos,
    /// so on that provider rows added here and their instalments show up through that set as well.
    /// </summary>
    public virtual DbSet<FormaPgto> FormaPgtos { get; set; }
    public virtual DbSet<FornecedorSubTipo> FornecedorSubTipos { get; set; }
    public virtual DbSet<Fornecedor> Fornecedores { get; set; }
    /// <summary>
    /// This type is declared keyless below, so its rows are read without tracking and SaveChanges
    /// cannot insert, update or delete them.
    /// </summary>
    public virtual DbSet<InvoiceTaxException> InvoiceTaxExceptions { get; set; }
    public virtual DbSet<LjDocumentoEcf> LjDocumentoEcfs { get; set; }
    public virtual DbSet<LjPlanoFinanc> LjPlanoFinancs { get; set; }
    public virtual DbSet<LjRomaneioStatus> LjRomaneioStatus { get; set; }
    public virtual DbSet<LjvOperacaoVendum> LjvOperacaoVenda { get; set; }
    public virtual DbSet<LojaCaixaLancamento> LojaCaixaLancamentos { get; set; }
    public virtual DbSet<LojaCaixaTipo> LojaCaixaTipos { get; set; }
    public virtual DbSet<LojaCfSatImposto> LojaCfSatImpostos { get; set; }
    public virtual DbSet<LojaCfSatItem> LojaCfSatItems { get; set; }
    public virtual DbSet<LojaCfSat> LojaCfSats { get; set; }
    public virtual DbSet<LojaCompraProduto> LojaCompraProdutos { get; set; }
    public virtual DbSet<LojaEntrada> LojaEntradas { get; set; }
    public virtual DbSet<LojaEntradasDif> LojaEntradasDifs { get; set; }
    public virtual DbSet<LojaEntradasProdutoDif> LojaEntradasProdutoDifs { get; set; }
    public virtual DbSet<LojaEntradasProduto> LojaEntradasProdutos { get; set; }
    public virtual DbSet<LojaFormasPgto> LojaFormasPgtos { get; set; }
    public virtual DbSet<LojaIntermediadoresTransacaoFilial> LojaIntermediadoresTransacaoFiliais { get; set; }
    public virtual DbSet<LojaIntermediadoresTransacao> LojaIntermediadoresTransacaos { get; set; }
    public virtual DbSet<LojaMotivoDevolucao> LojaMotivoDevolucaos { get; set; }
    public virtual DbSet<LojaNotaFiscalCce> LojaNotaFiscalCces { get; set; }
    public virtual DbSet<LojaNotaFiscalImposto> LojaNotaFiscalImpostos { get; set; }
    public virtual DbSet<LojaNotaFiscalItemNve> LojaNotaFiscalItemNves { get; set; }
    public virtual DbSet<LojaNotaFiscalItem> LojaNotaFiscalItems { get; set; }
    public virtual DbSet<LojaNotaFiscalPagamento> LojaNotaFiscalPagamentos { get; set; }
    public virtual DbSet<LojaNotaFiscalReferenciadaItem> LojaNotaFiscalReferenciadaItems { get; set; }
    public virtual DbSet<LojaNotaFiscalXml> LojaNotaFiscalXmls { get; set; }
    public virtual DbSet<LojaNotaFiscal> LojaNotaFiscals { get; set; }
    public virtual DbSet<LojaPedido> LojaPedidos { get; set; }
    public virtual DbSet<LojaSaida> LojaSaidas { get; set; }
    public virtual DbSet<LojaSaidasOrigem> LojaSaidasOrigems { get; set; }
    public virtual DbSet<LojaSaidasProduto> LojaSaidasProdutos { get; set; }
    public virtual DbSet<LojaSaidasRomaneioFiscal> LojaSaidasRomaneioFiscals { get; set; }
    public virtual DbSet<LojaSaidasRomaneioProduto> LojaSaidasRomaneioProdutos { get; set; }
    public virtual DbSet<LojaSaidasRomaneio> LojaSaidasRomaneios { get; set; }
    public virtual DbSet<LojaTerminai> LojaTerminais { get; set; }
    public virtual DbSet<LojaTiposEntradaSaidas> LojaTiposEntradaSaidas { get; set; }
    /// <summary>
    /// The set is named LojaVenda, while its type is LojaVendum; LojaVendaProduto, LojaVendaTroca
    /// and LojaVendaVendedore below refer to it through the sale's three-part key.
    /// </summary>
    public virtual DbSet<LojaVendum> LojaVenda { get; set; }
    public virtual DbSet<LojaVendaDadosCartao> LojaVendaDadosCartaos { get; set; }
    public virtual DbSet<LojaVendaParcelaLog> LojaVendaParcelaLogs { get; set; }
    public virtual DbSet<LojaVendaParcela> LojaVendaParcelas { get; set; }
    public virtual DbSet<LojaVendaParcelasMfe> LojaVendaParcelasMves { get; set; }
    public virtual DbSet<LojaVendaPgto> LojaVendaPgtos { get; set; }
    public virtual DbSet<LojaVendaProduto> LojaVendaProdutos { get; set; }
    public virtual DbSet<LojaVendaPromocaoCupom> LojaVendaPromocaoCupoms { get; set; }
    public virtual DbSet<LojaVendaPromocao> LojaVendaPromocaos { get; set; }
    public virtual DbSet<LojaVendaTrocaOrigem> LojaVendaTrocaOrigems { get; set; }
    public virtual DbSet<LojaVendaTroca> LojaVendaTrocas { get; set; }
    public virtual DbSet<LojaVendaVendedore> LojaVendaVendedores { get; set; }
    public virtual DbSet<LojaVendedore> LojaVendedores { get; set; }
    public virtual DbSet<LojasNaturezaOperacao> LojasNaturezaOperacaos { get; set; }
    public virtual DbSet<LojasVarejo> LojasVarejos { get; set; }
    public virtual DbSet<Moeda> Moedas { get; set; }
    public virtual DbSet<NatOpDePara> NatOpDeParas { get; set; }
    public virtual DbSet<NaturezasEntradas> NaturezasEntradas { get; set; }
    public virtual DbSet<NaturezasSaidas> NaturezasSaidas { get; set; }
    public virtual DbSet<Pais> Paises { get; set; }
    public virtual DbSet<Parametros> Parametros { get; set; }
    public virtual DbSet<ProdutoCore> ProdutoCores { get; set; }
    public virtual DbSet<ProdutoKit> ProdutoKits { get; set; }
    public virtual DbSet<Produto> Produtos { get; set; }
    public virtual DbSet<ProdutosBarra> ProdutosBarras { get; set; }
    public virtual DbSet<ProdutosIndicadorCfop> ProdutosIndicadorCfops { get; set; }
    public virtual DbSet<ProdutosPrecoCor> ProdutosPrecoCors { get; set; }
    public virtual DbSet<ProdutosPreco> ProdutosPrecos { get; set; }
    public virtual DbSet<PropFiliais> PropFiliais { get; set; }
    public virtual DbSet<RegioesVendum> RegioesVenda { get; set; }
    public virtual DbSet<RepositorioNfeXmlFatores> RepositorioNfeXmlFatores { get; set; }
    public virtual DbSet<RepositorioNfeXml> RepositorioNfeXmls { get; set; }
    public virtual DbSet<RepreTipo> RepreTipos { get; set; }
    public virtual DbSet<Representante> Representantes { get; set; }
    public virtual DbSet<SerieNf> SeriesNf { get; set; }
    public virtual DbSet<TabelasImposto> TabelasImpostos { get; set; }
    public virtual DbSet<TabelasPreco> TabelasPrecos { get; set; }
    public virtual DbSet<TiposPgto> TiposPgtos { get; set; }
    public virtual DbSet<Transportadora> Transportadoras { get; set; }
    public virtual DbSet<TributIcm> TributIcms { get; set; }
    public virtual DbSet<UnidadesFederacao> UnidadesFederacaos { get; set; }
    public virtual DbSet<Venda> Vendas { get; set; }
    public virtual DbSet<VendasConsumivel> VendasConsumiveis { get; set; }
    public virtual DbSet<WCtbCentroCustoFilial> WCtbCentroCustoFiliais { get; set; }

    /// <summary>
    /// Adds BlankTriggerAddingConvention to the model's convention set. EF Core calls
    /// ConfigureConventions before OnModelCreating, so this convention runs alongside the built-in
    /// ones while the model below is built. The factory ignores the service provider it is given
    /// and returns a new instance.
    /// </summary>
    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        => configurationBuilder.Conventions.Add(_ => new BlankTriggerAddingConvention());

    /// <summary>
    /// The three stages run in a fixed order, and for any one setting the last call wins. A key or
    /// relationship added to a mapping class can therefore be replaced by an inline block here,
    /// while a change to the base class configuration can be replaced by both.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // This runs first, so DbContextBase's configuration can still be changed by everything
        // below it, and nothing below it can be undone by the base.
        base.OnModelCreating(modelBuilder);

        // Each mapping class is an IEntityTypeConfiguration for one entity type. ConsumiveisPreco,
        // ConsumiveisPrecosFilial, CtbExcecaoImpostoItem, CtbFilialRateioItem, Empresa and Filial
        // also have inline blocks further down, and their HasKey calls there run after the class.
        // FornecedorSubTipo, LojaCaixaTipo, LojaVendaParcelaLog and Venda have no inline block, so
        // any key or relationship they have comes from their mapping class or from conventions.
        modelBuilder.ApplyConfiguration(new ConsumiveisPrecoMap());
        modelBuilder.ApplyConfiguration(new ConsumiveisPrecosFilialMap());
        modelBuilder.ApplyConfiguration(new CtbExcecaoImpostoItemConfiguration());
        modelBuilder.ApplyConfiguration(new CtbFilialRateioItemConfiguration());
        modelBuilder.ApplyConfiguration(new EmpresaMap());
        modelBuilder.ApplyConfiguration(new EntradasImpostoConfiguration());
        modelBuilder.ApplyConfiguration(new FilialMap());
        modelBuilder.ApplyConfiguration(new FornecedorSubTipoConfiguration());
        modelBuilder.ApplyConfiguration(new LojaCaixaTiposMap());
        modelBuilder.ApplyConfiguration(new LojaVendaParcelaLogMap());
        modelBuilder.ApplyConfiguration(new TransportadoraConfiguration());
        modelBuilder.ApplyConfiguration(new VendaMap());

        modelBuilder.Entity<AdministradorasCartao>(entity =>
        {
            // An explicit HasKey replaces EF Core's name-based key discovery. Most tables below
            // are keyed by their own code column, not by an Id property.
            entity.HasKey(e => e.CodigoAdministradora);
        });

        modelBuilder.Entity<AfLocalEntrada>(entity =>
        {
            entity.HasKey(e => e.IdLocalImobilizado);
        });

        modelBuilder.Entity<AfLocalSaida>(entity =>
        {
            // Three-part key: the same local id may appear on several outgoing notes and filiais.
            // Any foreign key that points here must give its three values in this order: Filial,
            // NfSaida, IdLocalImobilizado.
            entity.HasKey(e => new { e.Filial, e.NfSaida, e.IdLocalImobilizado });
        });

        modelBuilder.Entity<Banco>(entity =>
        {
            // The key property is Banco1 and not Banco because a C# member cannot have the same
            // name as its enclosing type. The same rule explains ClassifFiscal1, Fornecedor1,
            // Moeda1 and Produto1 below.
            entity.HasKey(e => e.Banco1);
        });

        modelBuilder.Entity<CadastroCliFor>(entity =>
        {
            // The client or supplier record is keyed by NomeClifor, and Entradas below uses
            // NomeClifor both in its own key and as its link to this type.
            entity.HasKey(e => e.NomeClifor);
            // No relationship in this method calls IsRequired, so EF Core treats each link as
            // required or optional according to whether its foreign key property can hold null.
            entity.HasOne(d => d.BancoNavigation).WithMany(p => p.CadastroCliFors).HasForeignKey(d => d.Banco);
            // Pais, CobrancaPais and EntregaPais each point at a country row, and UF has the same
            // three variants. A navigation can belong to only one relationship, so each link has
            // its own collection on the other side.
            entity.HasOne(d => d.CobrancaPaisNavigation).WithMany(p => p.CadastroCliForCobrancaPaisNavigations).HasForeignKey(d => d.CobrancaPais);
            entity.HasOne(d => d.CobrancaUfNavigation).WithMany(p => p.CadastroCliForCobrancaUfNavigations).HasForeignKey(d => d.CobrancaUf);
            // The contact link lets one Contato back many client or supplier records;
            // ClientesVarejo below links to contacts through CodigoContato in the same way.
            entity.HasOne(d => d.CodigoContatoNavigation).WithMany(p => p.CadastroCliFors).HasForeignKey(d => d.CodigoContato);
            entity.HasOne(d => d.CtbContaContabilNavigation).WithMany(p => p.CadastroCliFors).HasForeignKey(d => d.CtbContaContabil);
            entity.HasOne(d => d.EntregaPaisNavigation).WithMany(p => p.CadastroCliForEntregaPaisNavigations).HasForeignKey(d => d.EntregaPais);
            entity.HasOne(d => d.EntregaUfNavigation).WithMany(p => p.CadastroCliForEntregaUfNavigations).HasForeignKey(d => d.EntregaUf);
            entity.HasOne(d => d.IdExcecaoGrupoNavigation).WithMany(p => p.CadastroCliFors).HasForeignKey(d => d.IdExcecaoGrupo);
            entity.HasOne(d => d.IndicadorFiscalTerceiroNavigation).WithMany(p => p.CadastroCliFors).HasForeignKey(d => d.IndicadorFiscalTerceiro);
            entity.HasOne(d => d.PaisNavigation).WithMany(p => p.CadastroCliForPaisNavigations).HasForeignKey(d => d.Pais);
            entity.HasOne(d => d.UfNavigation).WithMany(p => p.CadastroCliForUfNavigations).HasForeignKey(d => d.Uf);
        });

        modelBuilder.Entity<CadastroItemFiscal>(entity =>
        {
            entity.HasKey(e => e.CodigoItem);
        });

        modelBuilder.Entity<ClassifFiscal>(entity =>
        {
            entity.HasKey(e => e.ClassifFiscal1);
        });

        modelBuilder.Entity<ClassifFiscalImposto>(entity =>
        {
            // Four-part key over a classification range, a UF and a tax id. Two rows may share the
            // same range as long as the UF or the tax differs.
            entity.HasKey(e => new { e.ClassifFiscalInicial, e.ClassifFiscalFinal, e.Uf, e.IdImposto });
        });

        // This lookup table and the three after it are keyed by a single code column.
        // ClientesAtacado below has foreign keys named after these columns: TipoBloqueio,
        // Pontualidade, Tipo and Conceito.
        modelBuilder.Entity<ClienteAtacBloq>(entity =>
        {
            entity.HasKey(e => e.TipoBloqueio);
        });

        modelBuilder.Entity<ClienteAtacPont>(entity =>
        {
            entity.HasKey(e => e.Pontualidade);
        });

        modelBuilder.Entity<ClienteAtacTipo>(entity =>
        {
            entity.HasKey(e => e.Tipo);
        });

        modelBuilder.Entity<ClienteConceito>(entity =>
        {
            entity.HasKey(e => e.Conceito);
        });

        modelBuilder.Entity<ClienteVarTipo>(entity =>
        {
            entity.HasKey(e => e.TipoVarejo);
            // Retail client types carry a third-party fiscal indicator; CadastroCliFor and
            // CtbExcecaoImposto link to rows through a property of the same name.
            entity.HasOne(d => d.IndicadorFiscalTerceiroNavigation).WithMany(p => p.ClienteVarTipos).HasForeignKey(d => d.IndicadorFiscalTerceiro);
        });

        modelBuilder.Entity<ClientesAtacado>(entity =>
        {
            // ClienteAtacado is both the key and the foreign key of a one-to-one link, so a
            // wholesale client row has the same key value as the row it extends.
            entity.HasKey(e => e.ClienteAtacado);
            // In a one-to-one link EF Core cannot tell from the lambdas which side holds the
            // foreign key, so HasForeignKey<ClientesAtacado> names this type as the dependent.
            entity.HasOne(d => d.ClienteAtacadoNavigation).WithOne(p => p.ClientesAtacadoClienteAtacadoNavigation).HasForeignKey<ClientesAtacado>(d => d.ClienteAtacado);
            // Clifor is the foreign key of a second one-to-one link, so EF Core puts a unique
            // index on it: no two wholesale clients may point at the same row through Clifor.
            entity.HasOne(d => d.CliforNavigation).WithOne(p => p.ClientesAtacadoCliforNavigation).HasForeignKey<ClientesAtacado>(d => d.Clifor);
            // The rest are many-to-one links, so several wholesale clients may share a price
            // table, concept, payment condition, ledger account, filial, punctuality, region,
            // block type, type or carrier.
            entity.HasOne(d => d.CodigoTabPrecoNavigation).WithMany(p => p.ClientesAtacados).HasForeignKey(d => d.CodigoTabPreco);
            entity.HasOne(d => d.ConceitoNavigation).WithMany(p => p.ClientesAtacados).HasForeignKey(d => d.Conceito);
            entity.HasOne(d => d.CondicaoPgtoNavigation).WithMany(p => p.ClientesAtacados).HasForeignKey(d => d.CondicaoPgto);
            entity.HasOne(d => d.CtbContaContabilNavigation).WithMany(p => p.ClientesAtacados).HasForeignKey(d => d.CtbContaContabil);
            entity.HasOne(d => d.FilialNavigation).WithMany(p => p.ClientesAtacados).HasForeignKey(d => d.Filial);
            entity.HasOne(d => d.PontualidadeNavigation).WithMany(p => p.ClientesAtacados).HasForeignKey(d => d.Pontualidade);
            entity.HasOne(d => d.RegiaoNavigation).WithMany(p => p.ClientesAtacados).HasForeignKey(d => d.Regiao);
            entity.HasOne(d => d.TipoBloqueioNavigation).WithMany(p => p.ClientesAtacados).HasForeignKey(d => d.TipoBloqueio);
            entity.HasOne(d => d.TipoNavigation).WithMany(p => p.ClientesAtacados).HasForeignKey(d => d.Tipo);
            entity.HasOne(d => d.TransportadoraNavigation).WithMany(p => p.ClientesAtacados).HasForeignKey(d => d.Transportadora);
        });

        modelBuilder.Entity<ClientesVarejo>(entity =>
        {
            // Retail clients are keyed by CodigoCliente and hang from a filial, a retail type and
            // a contact. Entradas below links to a retail client through CodigoClienteVarejo.
            entity.HasKey(e => e.CodigoCliente);
            entity.HasOne(d => d.FilialNavigation).WithMany(p => p.ClientesVarejos).HasForeignKey(d => d.Filial);
            entity.HasOne(d => d.TipoVarejoNavigation).WithMany(p => p.ClientesVarejos).HasForeignKey(d => d.TipoVarejo);
            entity.HasOne(d => d.CodigoContatoNavigation).WithMany(p => p.ClientesVarejos).HasForeignKey(d => d.CodigoContato);
        });

        modelBuilder.Entity<CmDataFechamento>(entity =>
        {
            // Keyed by Filial alone, so the table holds at most one closing date row per filial.
            entity.HasKey(e => e.Filial);
        });

        modelBuilder.Entity<Compras>(entity =>
        {
            entity.HasKey(e => e.Pedido);
        });

        modelBuilder.Entity<CondEntPgtos>(entity =>
        {
            entity.HasKey(e => e.CondicaoPgto);
        });

        // Outgoing payment conditions are the payment conditions with their first twelve
        // instalments on one row. On the InMemory provider they are read from FormaPgto and
        // FormaPgtoParcela, which the payment condition job writes.
        modelBuilder.Entity<CondSaidasPgtos>(entity =>
        {
            // With no key, EF Core neither tracks nor saves these rows, so this set is read-only.
            entity.HasNoKey();
            // Only the InMemory provider uses ToInMemoryQuery. The query reads this context's
            // FormaPgtos set. Each ParcelaN and PorcentagemN takes the instalment whose Parcela
            // equals N; the casts to int? and decimal? make FirstOrDefault give null, not zero,
            // when there is none. For a condition with instalments 1 and 2 at 30 and 60 days,
            // Parcela1 is 30, Parcela2 is 60 and Parcela3 to Parcela12 are null. Instalments above
            // 12 are left out.
            entity.ToInMemoryQuery(() => FormaPgtos.Select(f => new CondSaidasPgtos
                {
                    CondicaoPgto = f.CondicaoPgto,
                    TipoCondicao = f.TipoCondicao,
                    DescCondPgto = f.DescCondPgto,
                    NumeroParcelas = f.NumeroParcelas,
                    DiasDescontoVencimento = f.DiasDescontoVencimento,
                    DescontoVencimento = f.DescontoVencimento,
                    ExclusivoBeltaro = f.ExclusivoBeltaro,
                    ValorMinimoParcelamento = f.ValorMinimoParcelamento,
                    ValorMaximoParcelamento = f.ValorMaximoParcelamento,
                    NovoParcelamentoMinimo = f.NovoParcelamentoMinimo,
                    NovoParcelamentoMaximo = f.NovoParcelamentoMaximo,
                    IndicaParcelasIguais = f.IndicaParcelasIguais,
                    CondPgtoEntrada = f.CondPgtoEntrada,
                    PorTipoPgto = f.PorTipoPgto,
                    Parcela1 = f.FormaPgtoParcelas.Where(p => p.Parcela == 1).Select(p => (int?)p.DiasParcela).FirstOrDefault(),
                    Parcela2 = f.FormaPgtoParcelas.Where(p => p.Parcela == 2).Select(p => (int?)p.DiasParcela).FirstOrDefault(),
                    Parcela3 = f.FormaPgtoParcelas.Where(p => p.Parcela == 3).Select(p => (int?)p.DiasParcela).FirstOrDefault(),
                    Parcela4 = f.FormaPgtoParcelas.Where(p => p.Parcela == 4).Select(p => (int?)p.DiasParcela).FirstOrDefault(),
                    Parcela5 = f.FormaPgtoParcelas.Where(p => p.Parcela == 5).Select(p => (int?)p.DiasParcela).FirstOrDefault(),
                    Parcela6 = f.FormaPgtoParcelas.Where(p => p.Parcela == 6).Select(p => (int?)p.DiasParcela).FirstOrDefault(),
                    Parcela7 = f.FormaPgtoParcelas.Where(p => p.Parcela == 7).Select(p => (int?)p.DiasParcela).FirstOrDefault(),
                    Parcela8 = f.FormaPgtoParcelas.Where(p => p.Parcela == 8).Select(p => (int?)p.DiasParcela).FirstOrDefault(),
                    Parcela9 = f.FormaPgtoParcelas.Where(p => p.Parcela == 9).Select(p => (int?)p.DiasParcela).FirstOrDefault(),
                    Parcela10 = f.FormaPgtoParcelas.Where(p => p.Parcela == 10).Select(p => (int?)p.DiasParcela).FirstOrDefault(),
                    Parcela11 = f.FormaPgtoParcelas.Where(p => p.Parcela == 11).Select(p => (int?)p.DiasParcela).FirstOrDefault(),
                    Parcela12 = f.FormaPgtoParcelas.Where(p => p.Parcela == 12).Select(p => (int?)p.DiasParcela).FirstOrDefault(),
                    Porcentagem1 = f.FormaPgtoParcelas.Where(p => p.Parcela == 1).Select(p => (decimal?)p.Porcentagem).FirstOrDefault(),
                    Porcentagem2 = f.FormaPgtoParcelas.Where(p => p.Parcela == 2).Select(p => (decimal?)p.Porcentagem).FirstOrDefault(),
                    Porcentagem3 = f.FormaPgtoParcelas.Where(p => p.Parcela == 3).Select(p => (decimal?)p.Porcentagem).FirstOrDefault(),
                    Porcentagem4 = f.FormaPgtoParcelas.Where(p => p.Parcela == 4).Select(p => (decimal?)p.Porcentagem).FirstOrDefault(),
                    Porcentagem5 = f.FormaPgtoParcelas.Where(p => p.Parcela == 5).Select(p => (decimal?)p.Porcentagem).FirstOrDefault(),
                    Porcentagem6 = f.FormaPgtoParcelas.Where(p => p.Parcela == 6).Select(p => (decimal?)p.Porcentagem).FirstOrDefault(),
                    Porcentagem7 = f.FormaPgtoParcelas.Where(p => p.Parcela == 7).Select(p => (decimal?)p.Porcentagem).FirstOrDefault(),
                    Porcentagem8 = f.FormaPgtoParcelas.Where(p => p.Parcela == 8).Select(p => (decimal?)p.Porcentagem).FirstOrDefault(),
                    Porcentagem9 = f.FormaPgtoParcelas.Where(p => p.Parcela == 9).Select(p => (decimal?)p.Porcentagem).FirstOrDefault(),
                    Porcentagem10 = f.FormaPgtoParcelas.Where(p => p.Parcela == 10).Select(p => (decimal?)p.Porcentagem).FirstOrDefault(),
                    Porcentagem11 = f.FormaPgtoParcelas.Where(p => p.Parcela == 11).Select(p => (decimal?)p.Porcentagem).FirstOrDefault(),
                    Porcentagem12 = f.FormaPgtoParcelas.Where(p => p.Parcela == 12).Select(p => (decimal?)p.Porcentagem).FirstOrDefault(),
                    DataParaTransferencia = f.DataParaTransferencia
                }));
        });

        modelBuilder.Entity<ConsumiveisPreco>(entity =>
        {
            // This HasKey runs after ConsumiveisPrecoMap, so it wins over any key set there. One
            // row per price table and consumable.
            entity.HasKey(e => new { e.CodigoTabPreco, e.Consumivel });
        });

        modelBuilder.Entity<ConsumiveisPrecosFilial>(entity =>
        {
            // Adds Filial to the same pair, which allows one row per filial for each price table
            // and consumable. This HasKey also runs after ConsumiveisPrecosFilialMap.
            entity.HasKey(e => new { e.CodigoTabPreco, e.Consumivel, e.Filial });
        });

        modelBuilder.Entity<Contato>(entity =>
        {
            // Contacts are keyed by CodigoContato. Emails, addresses and phones below each have
            // their own surrogate key and link back through CodigoContato, so a contact may have
            // any number of each.
            entity.HasKey(e => e.CodigoContato);
        });

        modelBuilder.Entity<ContatoEmail>(entity =>
        {
            entity.HasKey(e => e.IdEmail);
            entity.HasOne(d => d.CodigoContatoNavigation).WithMany(p => p.ContatoEmails).HasForeignKey(d => d.CodigoContato);
        });

        modelBuilder.Entity<ContatoEndereco>(entity =>
        {
            entity.HasKey(e => e.IdEndereco);
            entity.HasOne(d => d.CodigoContatoNavigation).WithMany(p => p.ContatoEnderecos).HasForeignKey(d => d.CodigoContato);
            // An address also points at a UF row, through a collection on the UF side that is
            // separate from the client and supplier UF links above.
            entity.HasOne(d => d.UfNavigation).WithMany(p => p.ContatoEnderecos).HasForeignKey(d => d.Uf);
        });

        modelBuilder.Entity<ContatoTelefone>(entity =>
        {
            entity.HasKey(e => e.IdTelefone);
            entity.HasOne(d => d.CodigoContatoNavigation).WithMany(p => p.ContatoTelefones).HasForeignKey(d => d.CodigoContato);
        });

        modelBuilder.Entity<CredenciadoraCartao>(entity =>
        {
            entity.HasKey(e => e.CodCredenciadora);
        });

        modelBuilder.Entity<CtbContaPlano>(entity =>
        {
            // The chart-of-accounts row is keyed by ContaContabil, which CtbLancamentoItem and
            // LojaNotaFiscalItem below use as their foreign key.
            entity.HasKey(e => e.ContaContabil);
            entity.HasOne(d => d.BancoNavigation).WithMany(p => p.CtbContaPlanos).HasForeignKey(d => d.Banco);
            // HasPrincipalKey points the link at CodFilial on the other side, not at that type's
            // primary key. EF Core then treats CodFilial there as an alternate key, so it must be
            // unique and cannot be null. The same HasPrincipalKey(p => p.CodFilial) is used for
            // CtbExcecaoImposto and LojaIntermediadoresTransacaoFilial.
            entity.HasOne(d => d.CodFilialNavigation).WithMany(p => p.CtbContaPlanos).HasForeignKey(d => d.CodFilial).HasPrincipalKey(p => p.CodFilial);
            entity.HasOne(d => d.IdImpostoNavigation).WithMany(p => p.CtbContaPlanos).HasForeignKey(d => d.IdImposto);
            entity.HasOne(d => d.MoedaNavigation).WithMany(p => p.CtbContaPlanos).HasForeignKey(d => d.Moeda);
        });

        modelBuilder.Entity<CtbEspecieSerie>(entity =>
        {
            entity.HasKey(e => e.EspecieSerie);
        });

        modelBuilder.Entity<CtbExcecaoGrupo>(entity =>
        {
            entity.HasKey(e => e.IdExcecaoGrupo);
        });

        modelBuilder.Entity<CtbExcecaoImposto>(entity =>
        {
            entity.HasKey(e => e.IdExcecaoImposto);
            // CfopObrigatorio and CodigoFiscalOperacao both refer to fiscal operations. Each uses
            // its own collection on the other side, so EF Core keeps them as two separate
            // relationships.
            entity.HasOne(d => d.CfopObrigatorioNavigation).WithMany(p => p.CtbExcecaoImpostoCfopObrigatorioNavigations).HasForeignKey(d => d.CfopObrigatorio);
            entity.HasOne(d => d.CodFilialNavigation).WithMany(p => p.CtbExcecaoImpostos).HasForeignKey(d => d.CodFilial).HasPrincipalKey(p => p.CodFilial);
            entity.HasOne(d => d.CodigoFiscalOperacaoNavigation).WithMany(p => p.CtbExcecaoImpostoCodigoFiscalOperacaoNavigations).HasForeignKey(d => d.CodigoFiscalOperacao);
            entity.HasOne(d => d.IdExcecaoGrupoNavigation).WithMany(p => p.CtbExcecaoImpostos).HasForeignKey(d => d.IdExcecaoGrupo);
            entity.HasOne(d => d.IndicadorCfopNavigation).WithMany(p => p.CtbExcecaoImpostos).HasForeignKey(d => d.IndicadorCfop);
            entity.HasOne(d => d.IndicadorFiscalTerceiroNavigation).WithMany(p => p.CtbExcecaoImpostos).HasForeignKey(d => d.IndicadorFiscalTerceiro);
            // The ICMS tribute link goes through TributIcms; LojaCfSatItem and LojaNotaFiscalItem
            // below link through a property of the same name.
            entity.HasOne(d => d.TributIcmsNavigation).WithMany(p => p.CtbExcecaoImpostos).HasForeignKey(d => d.TributIcms);
            entity.HasOne(d => d.UfNavigation).WithMany(p => p.CtbExcecaoImpostos).HasForeignKey(d => d.Uf);
        });

        modelBuilder.Entity<CtbExcecaoImpostoItem>(entity =>
        {
            // The key is made of the two foreign keys, so each pair of exception and tax type
            // appears at most once. Both parts are key members, so neither can be null.
            entity.HasKey(e => new { e.IdExcecaoImposto, e.IdImposto });
            entity.HasOne(d => d.CtbExcecaoImposto).WithMany(p => p.CtbExcecaoImpostoItens).HasForeignKey(d => d.IdExcecaoImposto);
            entity.HasOne(d => d.CtbLxImpostoTipo).WithMany(p => p.CtbExcecaoImpostoItens).HasForeignKey(d => d.IdImposto);
        });

        modelBuilder.Entity<CtbFechamento>(entity =>
        {
            // Closings are unique per company, filial, date and closing type; a second closing of
            // the same type on the same day needs a different date value.
            entity.HasKey(e => new { e.Empresa, e.CodFilial, e.DataFechamento, e.TipoFechamento });
        });

        modelBuilder.Entity<CtbFilialRateioItem>(entity =>
        {
            // One row per pair of filial and allocation filial; this HasKey runs after
            // CtbFilialRateioItemConfiguration.
            entity.HasKey(e => new { e.CodFilial, e.RateioFilial });
        });

        modelBuilder.Entity<CtbLancamentoItem>(entity =>
        {
            // Entries are identified by company, entry number and item. LojaNotaFiscal and
            // LojaNotaFiscalImposto below reach this kind of row by naming the principal fields
            // Empresa, Lancamento and Item.
            entity.HasKey(e => new { e.Empresa, e.Lancamento, e.Item });
            entity.HasOne(d => d.ContaContabilNavigation).WithMany(p => p.CtbLancamentoItems).HasForeignKey(d => d.ContaContabil);
        });

        modelBuilder.Entity<CtbLxCaracteristicaCfop>(entity =>
        {
            entity.HasKey(e => new { e.CodigoFiscalOperacao, e.CtbTipoOperacao });
        });

        modelBuilder.Entity<CtbLxImpostoTipo>(entity =>
        {
            entity.HasKey(e => e.IdImposto);
            // Self-reference: a tax type may point at another tax type through IdImpostoApurar,
            // and the reverse side is InverseIdImpostoApurarNavigation.
            entity.HasOne(d => d.IdImpostoApurarNavigation).WithMany(p => p.InverseIdImpostoApurarNavigation).HasForeignKey(d => d.IdImpostoApurar);
        });

        modelBuilder.Entity<CtbLxIndicadorCfop>(entity =>
        {
            entity.HasKey(e => e.IndicadorCfop);
        });

        modelBuilder.Entity<CtbLxIndicadorFiscalTerceiro>(entity =>
        {
            entity.HasKey(e => e.IndicadorFiscalTerceiro);
        });

        modelBuilder.Entity<CtbLxNaturezasOperacao>(entity =>
        {
            entity.HasKey(e => e.CodigoFiscalOperacao);
            // Two self-references on the fiscal operation table, for devolution return and
            // symbolic return. Each has its own inverse collection because one navigation cannot
            // serve two relationships.
            entity.HasOne(d => d.CfopRetornoDevolucaoNavigation).WithMany(p => p.InverseCfopRetornoDevolucaoNavigation).HasForeignKey(d => d.CfopRetornoDevolucao);
            entity.HasOne(d => d.CfopRetornoSimbolicoNavigation).WithMany(p => p.InverseCfopRetornoSimbolicoNavigation).HasForeignKey(d => d.CfopRetornoSimbolico);
        });

        modelBuilder.Entity<CtbLxTipoOperacao>(entity =>
        {
            entity.HasKey(e => e.CtbTipoOperacao);
        });

        modelBuilder.Entity<Empresa>(entity =>
        {
            // Keyed by CodEmpresa, and this HasKey runs after EmpresaMap, so it wins over any key
            // set there.
            entity.HasKey(e => e.CodEmpresa);
        });

        modelBuilder.Entity<Entradas>(entity =>
        {
            // An incoming note is identified by number, series and NomeClifor together, so the
            // same number may repeat across series or across suppliers.
            entity.HasKey(e => new { e.NfEntrada, e.SerieNfEntrada, e.NomeClifor });
            // The retail client link is separate from the key. Whether a value is required depends
            // on whether CodigoClienteVarejo can hold null.
            entity.HasOne(d => d.ClientesVarejo).WithMany(p => p.Entradas).HasForeignKey(d => d.CodigoClienteVarejo);
            // NomeClifor is part of the key, so it can never be null, and this link always has a
            // value.
            entity.HasOne(d => d.CadastroCliFor).WithMany(p => p.Entradas).HasForeignKey(d => d.NomeClifor);
        });

        modelBuilder.Entity<EntradasImposto>(entity =>
        {
            // This block sets no key for the type. The five foreign key parts follow the
            // EntradasItem key below, in order: note, series, supplier, print item, size sub-item.
            entity.HasOne(d => d.EntradasItem).WithMany(p => p.EntradasImpostos).HasForeignKey(d => new { d.NfEntrada, d.SerieNfEntrada, d.NomeClifor, d.ItemImpressao, d.SubItemTamanho });
        });

        modelBuilder.Entity<EntradasItem>(entity =>
        {
            // The item key is the note key plus ItemImpressao and SubItemTamanho. Its first three
            // parts are also the foreign key to the note, so an item can only exist under an
            // existing note.
            entity.HasKey(e => new { e.NfEntrada, e.SerieNfEntrada, e.NomeClifor, e.ItemImpressao, e.SubItemTamanho });
            entity.HasOne(d => d.Entradas).WithMany(p => p.EntradasItens).HasForeignKey(d => new { d.NfEntrada, d.SerieNfEntrada, d.NomeClifor });
        });

        modelBuilder.Entity<EstoqueProduto>(entity =>
        {
            // One stock row per product, color and filial.
            entity.HasKey(e => new { e.Produto, e.CorProduto, e.Filial });
        });

        modelBuilder.Entity<Faturamento>(entity =>
        {
            // An outgoing invoice is keyed by filial, number and series. FaturamentoItem and
            // FaturamentoProd below extend this key, one by print item and size sub-item, the
            // other by product and color.
            entity.HasKey(e => new { e.Filial, e.NfSaida, e.SerieNf });
            // Many invoices share one outgoing nature through NaturezaSaida; the navigation name
            // NaturezasSaidasList stands as it is.
            entity.HasOne(d => d.NaturezasSaidasList).WithMany(p => p.Faturamentos).HasForeignKey(d => d.NaturezaSaida);
        });

        modelBuilder.Entity<FaturamentoItem>(entity =>
        {
            entity.HasKey(e => new { e.Filial, e.NfSaida, e.SerieNf, e.ItemImpressao, e.SubItemTamanho });
        });

        modelBuilder.Entity<FaturamentoProd>(entity =>
        {
            entity.HasKey(e => new { e.Filial, e.NfSaida, e.SerieNf, e.Produto, e.CorProduto });
        });

        modelBuilder.Entity<Filial>(entity =>
        {
            // Filial is keyed by DescricaoFilial. This runs after FilialMap, so it wins over any
            // key set there.
            entity.HasKey(e => e.DescricaoFilial);
        });

        modelBuilder.Entity<FormaPgto>(entity =>
        {
            // The payment condition key CondicaoPgto is what CondSaidasPgtos copies in its
            // InMemory query.
            entity.HasKey(e => e.CondicaoPgto);
        });

        modelBuilder.Entity<FormaPgtoParcela>(entity =>
        {
            // Keyed by condition and instalment number, so each number appears at most once per
            // condition. This is why, in the CondSaidasPgtos query, FirstOrDefault for a given
            // number finds either one instalment or none.
            entity.HasKey(e => new { e.CondicaoPgto, e.Parcela });
            entity.HasOne(d => d.CondicaoPgtoNavigation).WithMany(p => p.FormaPgtoParcelas).HasForeignKey(d => d.CondicaoPgto);
        });

        modelBuilder.Entity<Fornecedor>(entity =>
        {
            entity.HasKey(e => e.Fornecedor1);
            // Fornecedor1 is both the key and the foreign key of a one-to-one link, so a supplier
            // row has the same key value as the CadastroCliFor record it extends;
            // HasForeignKey<Fornecedor> makes this type the dependent.
            entity.HasOne(d => d.CadastroCliFor).WithOne(p => p.Fornecedores).HasForeignKey<Fornecedor>(d => d.Fornecedor1);
        });

        modelBuilder.Entity<InvoiceTaxException>(entity =>
        {
            // Keyless: rows can only be read, and EF Core cannot tell two rows apart or update
            // them.
            entity.HasNoKey();
        });

        modelBuilder.Entity<LjDocumentoEcf>(entity =>
        {
            // Keyed by filial and document id. LojaVendaParcela and LojaVendaPgto below point here
            // with CodigoFilial first, so a linked document always has the same filial value as
            // the row pointing at it.
            entity.HasKey(e => new { e.CodigoFilial, e.IdDocumentoEcf });
        });

        modelBuilder.Entity<LjPlanoFinanc>(entity =>
        {
            entity.HasKey(e => e.IdPlanoFinanciamento);
        });

        modelBuilder.Entity<LjRomaneioStatus>(entity =>
        {
            entity.HasKey(e => e.IdRomaneioStatus);
        });

        modelBuilder.Entity<LjvOperacaoVendum>(entity =>
        {
            entity.HasKey(e => e.CodOperacao);
        });

        modelBuilder.Entity<LojaCaixaLancamento>(entity =>
        {
            entity.HasKey(e => new { e.CodigoFilial, e.Terminal, e.LancamentoCaixa });
            // The cash entry key has the same three fields as LojaVendaPgto's key, but this block
            // only links the entry to its type through TipoLancamentoCaixa.
            entity.HasOne(d => d.TipoLancamentoCaixaNavigation).WithMany(p => p.LojaCaixaLancamentos).HasForeignKey(d => d.TipoLancamentoCaixa);
        });

        modelBuilder.Entity<LojaCfSat>(entity =>
        {
            entity.HasKey(e => new { e.CodigoFilial, e.IdLojaCfSat });
            // The three foreign key parts follow LojaVendaPgto's key order below: filial,
            // terminal, cash entry.
            entity.HasOne(d => d.LojaVendaPgto).WithMany(p => p.LojaCfSats).HasForeignKey(d => new { d.CodigoFilial, d.Terminal, d.LancamentoCaixa });
            entity.HasOne(d => d.NaturezaOperacaoCodigoNavigation).WithMany(p => p.LojaCfSats).HasForeignKey(d => d.NaturezaOperacaoCodigo);
        });

        modelBuilder.Entity<LojaCfSatImposto>(entity =>
        {
            // The tax key is the item key plus IdImposto, so each tax appears once per item. The
            // first four parts also link to the item.
            entity.HasKey(e => new { e.CodigoFilial, e.IdLojaCfSat, e.ItemImpressao, e.SubItemTamanho, e.IdImposto });
            entity.HasOne(d => d.LojaCfSatItem).WithMany(p => p.LojaCfSatImpostos).HasForeignKey(d => new { d.CodigoFilial, d.IdLojaCfSat, d.ItemImpressao, d.SubItemTamanho });
            entity.HasOne(d => d.IdImpostoNavigation).WithMany(p => p.LojaCfSatImpostos).HasForeignKey(d => d.IdImposto);
        });

        modelBuilder.Entity<LojaCfSatItem>(entity =>
        {
            // The item key is the SAT header key plus ItemImpressao and SubItemTamanho, and the
            // first two parts are its link to the header.
            entity.HasKey(e => new { e.CodigoFilial, e.IdLojaCfSat, e.ItemImpressao, e.SubItemTamanho });
            entity.HasOne(d => d.LojaCfSat).WithMany(p => p.LojaCfSatItems).HasForeignKey(d => new { d.CodigoFilial, d.IdLojaCfSat });
            entity.HasOne(d => d.ClassifFiscalNavigation).WithMany(p => p.LojaCfSatItems).HasForeignKey(d => d.ClassifFiscal);
            entity.HasOne(d => d.IdExcecaoImpostoNavigation).WithMany(p => p.LojaCfSatItems).HasForeignKey(d => d.IdExcecaoImposto);
            entity.HasOne(d => d.IndicadorCfopNavigation).WithMany(p => p.LojaCfSatItems).HasForeignKey(d => d.IndicadorCfop);
            entity.HasOne(d => d.TributIcmsNavigation).WithMany(p => p.LojaCfSatItems).HasForeignKey(d => d.TributIcms);
        });

        modelBuilder.Entity<LojaCompraProduto>(entity =>
        {
            // A purchase item is keyed by order and item. LojaEntradasProduto below refers to rows
            // of this shape by naming Pedido and Item as the principal key.
            entity.HasKey(e => new { e.Pedido, e.Item });
        });

        modelBuilder.Entity<LojaEntrada>(entity =>
        {
            // The key pair RomaneioProduto and Filial is also the prefix of each product line's
            // key.
            entity.HasKey(e => new { e.RomaneioProduto, e.Filial });
            // HasMany with an empty WithOne declares the products of an entry without any
            // reference back on the product to the entry.
            entity.HasMany(p => p.LojaEntradasProdutos).WithOne().HasForeignKey(d => new { d.RomaneioProduto, d.Filial });
        });

        modelBuilder.Entity<LojaEntradasDif>(entity =>
        {
            entity.HasKey(e => new { e.RomaneioProduto, e.Filial });
        });

        modelBuilder.Entity<LojaEntradasProduto>(entity =>
        {
            entity.HasKey(e => new { e.RomaneioProduto, e.Filial, e.Produto, e.CorProduto });
            // The foreign key parts pair by position with the principal key: LjPedidoCompra with
            // Pedido and LjItemPedido with Item. Because the principal key is named, EF Core
            // matches on those fields and not on the principal's primary key.
            entity.HasOne(d => d.Lj).WithMany(p => p.LojaEntradasProdutos).HasForeignKey(d => new { d.LjPedidoCompra, d.LjItemPedido }).HasPrincipalKey(p => new { p.Pedido, p.Item });
            entity.HasOne(d => d.ProdutoNavigation).WithMany(p => p.LojaEntradasProdutos).HasForeignKey(d => d.Produto);
        });

        modelBuilder.Entity<LojaEntradasProdutoDif>(entity =>
        {
            entity.HasKey(e => new { e.RomaneioProduto, e.Filial, e.Produto, e.CorProduto });
            // The difference products point at their difference header through the same
            // RomaneioProduto and Filial pair that starts their own key.
            entity.HasOne(d => d.LojaEntradasDif).WithMany(p => p.LojaEntradasProdutoDifs).HasForeignKey(d => new { d.RomaneioProduto, d.Filial });
        });

        modelBuilder.Entity<LojaFormasPgto>(entity =>
        {
            entity.HasKey(e => e.CodFormaPgto);
        });

        modelBuilder.Entity<LojaIntermediadoresTransacao>(entity =>
        {
            entity.HasKey(e => e.IdIntermediador);
        });

        modelBuilder.Entity<LojaIntermediadoresTransacaoFilial>(entity =>
        {
            // An intermediary can appear once per filial.
            entity.HasKey(e => new { e.IdIntermediador, e.CodFilial });
            // WithMany() with no argument leaves no collection on the filial side, and the link
            // targets CodFilial as an alternate key, as above.
            entity.HasOne(d => d.CodFilialNavigation).WithMany().HasForeignKey(d => d.CodFilial).HasPrincipalKey(p => p.CodFilial);
            entity.HasOne(d => d.IdIntermediadorNavigation).WithMany(p => p.LojaIntermediadoresTransacaoFilials).HasForeignKey(d => d.IdIntermediador);
        });

        modelBuilder.Entity<LojaMotivoDevolucao>(entity =>
        {
            entity.HasKey(e => e.IdMotivoDevolucao);
        });

        modelBuilder.Entity<LojaNotaFiscal>(entity =>
        {
            // A store note is keyed by filial, number and series. Items, taxes, payments, XML and
            // referenced items below all start their foreign keys or keys with these three in the
            // same order.
            entity.HasKey(e => new { e.CodigoFilial, e.NfNumero, e.SerieNf });
            // Empresa, CtbLancamento and CtbItem pair by position with the principal's Empresa,
            // Lancamento and Item.
            entity.HasOne(d => d.CtbLancamentoItem).WithMany(p => p.LojaNotaFiscals).HasForeignKey(d => new { d.Empresa, d.CtbLancamento, d.CtbItem }).HasPrincipalKey(p => new { p.Empresa, p.Lancamento, p.Item });
            entity.HasOne(d => d.CodigoClienteNavigation).WithMany(p => p.LojaNotaFiscals).HasForeignKey(d => d.CodigoCliente);
            // Origin filial and destination filial are two links to filial rows, each with its own
            // collection. CodigoFilial is also part of the note's key, so the origin link always
            // has a value.
            entity.HasOne(d => d.CodigoFilialDestinoNavigation).WithMany(p => p.LojaNotaFiscalCodigoFilialDestinoNavigations).HasForeignKey(d => d.CodigoFilialDestino);
            entity.HasOne(d => d.CodigoFilialNavigation).WithMany(p => p.LojaNotaFiscalCodigoFilialNavigations).HasForeignKey(d => d.CodigoFilial);
            entity.HasOne(d => d.IdIntermediadorNavigation).WithMany(p => p.LojaNotaFiscals).HasForeignKey(d => d.IdIntermediador);
            entity.HasOne(d => d.NaturezaOperacaoCodigoNavigation).WithMany(p => p.LojaNotaFiscals).HasForeignKey(d => d.NaturezaOperacaoCodigo);
        });

        modelBuilder.Entity<LojaNotaFiscalCce>(entity =>
        {
            // Correction letters are keyed by access key and sequence, not by the note's filial,
            // number and series.
            entity.HasKey(e => new { e.ChaveNfe, e.SeqCce });
        });

        modelBuilder.Entity<LojaNotaFiscalImposto>(entity =>
        {
            // Six-part key: the note's three fields, the item's two and the tax id, so each tax
            // appears once per note item.
            entity.HasKey(e => new { e.CodigoFilial, e.NfNumero, e.SerieNf, e.ItemImpressao, e.SubItemTamanho, e.IdImposto });
            // The ledger link pairs CtbLancamentoFinanceiro and CtbItemFinanceiro by position with
            // Lancamento and Item, as the note does with its own fields.
            entity.HasOne(d => d.CtbLancamentoItem).WithMany(p => p.LojaNotaFiscalImpostos).HasForeignKey(d => new { d.Empresa, d.CtbLancamentoFinanceiro, d.CtbItemFinanceiro }).HasPrincipalKey(p => new { p.Empresa, p.Lancamento, p.Item });
            entity.HasOne(d => d.IdImpostoNavigation).WithMany(p => p.LojaNotaFiscalImpostos).HasForeignKey(d => d.IdImposto);
            // This second link reaches the note through the first three key parts and leaves no
            // collection on the note, so a tax row points at both its note and, through the item
            // block below, its item.
            entity.HasOne(d => d.LojaNotaFiscal).WithMany().HasForeignKey(d => new { d.CodigoFilial, d.NfNumero, d.SerieNf });
        });

        modelBuilder.Entity<LojaNotaFiscalItem>(entity =>
        {
            entity.HasKey(e => new { e.CodigoFilial, e.NfNumero, e.SerieNf, e.ItemImpressao, e.SubItemTamanho });
            entity.HasOne(d => d.ClassifFiscalNavigation).WithMany(p => p.LojaNotaFiscalItems).HasForeignKey(d => d.ClassifFiscal);
            entity.HasOne(d => d.CodigoFiscalOperacaoNavigation).WithMany(p => p.LojaNotaFiscalItems).HasForeignKey(d => d.CodigoFiscalOperacao);
            entity.HasOne(d => d.ContaContabilNavigation).WithMany(p => p.LojaNotaFiscalItems).HasForeignKey(d => d.ContaContabil);
            entity.HasOne(d => d.IdExcecaoImpostoNavigation).WithMany(p => p.LojaNotaFiscalItems).HasForeignKey(d => d.IdExcecaoImposto);
            entity.HasOne(d => d.IndicadorCfopNavigation).WithMany(p => p.LojaNotaFiscalItems).HasForeignKey(d => d.IndicadorCfop);
            // The item's first three key parts are its link to the note, so an item always belongs
            // to a note that has the same filial, number and series.
            entity.HasOne(d => d.LojaNotaFiscal).WithMany(p => p.LojaNotaFiscalItems).HasForeignKey(d => new { d.CodigoFilial, d.NfNumero, d.SerieNf });
            entity.HasOne(d => d.TributIcmsNavigation).WithMany(p => p.LojaNotaFiscalItems).HasForeignKey(d => d.TributIcms);
            // The item's taxes are linked through all five item key parts, with no reference
            // declared back on the tax row. The tax rows share the first three values with the
            // note link above.
            entity.HasMany(p => p.LojaNotaFiscalImpostos).WithOne().HasForeignKey(d => new { d.CodigoFilial, d.NfNumero, d.SerieNf, d.ItemImpressao, d.SubItemTamanho });
        });

        modelBuilder.Entity<LojaNotaFiscalItemNve>(entity =>
        {
            // The key adds Nve to the item key, so an item may have several NVE codes but the same
            // code only once.
            entity.HasKey(e => new { e.CodigoFilial, e.NfNumero, e.SerieNf, e.ItemImpressao, e.SubItemTamanho, e.Nve });
            entity.HasOne(d => d.LojaNotaFiscalItem).WithMany(p => p.LojaNotaFiscalItemNves).HasForeignKey(d => new { d.CodigoFilial, d.NfNumero, d.SerieNf, d.ItemImpressao, d.SubItemTamanho });
        });

        modelBuilder.Entity<LojaNotaFiscalPagamento>(entity =>
        {
            // Payments use a surrogate key, so a note may have several payment rows; they link to
            // the note through its three fields.
            entity.HasKey(e => e.IdNfPagamento);
            entity.HasOne(d => d.LojaNotaFiscal).WithMany(p => p.LojaNotaFiscalPagamentos).HasForeignKey(d => new { d.CodigoFilial, d.NfNumero, d.SerieNf });
        });

        modelBuilder.Entity<LojaNotaFiscalReferenciadaItem>(entity =>
        {
            entity.HasKey(e => new { e.CodigoFilial, e.NfNumero, e.SerieNf, e.ItemImpressao, e.SubItemTamanho });
        });

        modelBuilder.Entity<LojaNotaFiscalXml>(entity =>
        {
            // The XML row has the same key as the note, so there is at most one XML row per note.
            entity.HasKey(e => new { e.CodigoFilial, e.NfNumero, e.SerieNf });
        });

        modelBuilder.Entity<LojaPedido>(entity =>
        {
            // An order is keyed by origin filial and order number, so the same number can repeat
            // at different origin filiais.
            entity.HasKey(e => new { e.CodigoFilialOrigem, e.Pedido });
            entity.HasOne(d => d.EnderecoEntrega).WithMany(p => p.LojaPedidos).HasForeignKey(d => d.IdEnderecoEntrega);
            // CodigoFilialOrigem is both a key part and the foreign key to the origin filial, so
            // this link always has a value. Pickup filial, price table and payment form below are
            // one-way links with no collection on the other side.
            entity.HasOne(d => d.FilialOrigem).WithMany().HasForeignKey(d => d.CodigoFilialOrigem);
            entity.HasOne(d => d.FilialRetirada).WithMany().HasForeignKey(d => d.CodigoFilialRetirada);
            entity.HasOne(d => d.Cliente).WithMany(p => p.LojaPedidos).HasForeignKey(d => d.CodigoCliente);
            entity.HasOne(d => d.VendedorNavigation).WithMany(p => p.LojaPedidos).HasForeignKey(d => d.Vendedor);
            entity.HasOne(d => d.TabelaPreco).WithMany().HasForeignKey(d => d.CodigoTabPreco);
            entity.HasOne(d => d.FormaPgtoNavigation).WithMany().HasForeignKey(d => d.CodFormaPgto);
        });

        modelBuilder.Entity<LojaSaida>(entity =>
        {
            entity.HasKey(e => new { e.RomaneioProduto, e.Filial });
        });

        modelBuilder.Entity<LojaSaidasOrigem>(entity =>
        {
            entity.HasKey(e => new { e.RomaneioProduto, e.Filial, e.Produto, e.CorProduto });
        });

        modelBuilder.Entity<LojaSaidasProduto>(entity =>
        {
            entity.HasKey(e => new { e.RomaneioProduto, e.Filial, e.Produto, e.CorProduto });
            // The products of an outgoing shipment link through the RomaneioProduto and Filial
            // pair that starts their key; the collection on the shipment is named
            // LojaSaidasProduto.
            entity.HasOne(d => d.LojaSaida).WithMany(p => p.LojaSaidasProduto).HasForeignKey(d => new { d.RomaneioProduto, d.Filial });
        });

        modelBuilder.Entity<LojaSaidasRomaneio>(entity =>
        {
            entity.HasKey(e => new { e.RomaneioProduto, e.Filial });
            entity.HasOne(d => d.IdRomaneioStatusNavigation).WithMany(p => p.LojaSaidasRomaneios).HasForeignKey(d => d.IdRomaneioStatus);
        });

        modelBuilder.Entity<LojaSaidasRomaneioFiscal>(entity =>
        {
            entity.HasKey(e => new { e.RomaneioProduto, e.Filial, e.Produto, e.CorProduto, e.Tamanho });
            // The foreign key is this row's whole key, so each romaneio product row can have at
            // most one fiscal row, even though the link is declared as many.
            entity.HasOne(d => d.LojaSaidasRomaneioProduto).WithMany(p => p.LojaSaidasRomaneioFiscals).HasForeignKey(d => new { d.RomaneioProduto, d.Filial, d.Produto, d.CorProduto, d.Tamanho });
        });

        modelBuilder.Entity<LojaSaidasRomaneioProduto>(entity =>
        {
            entity.HasKey(e => new { e.RomaneioProduto, e.Filial, e.Produto, e.CorProduto, e.Tamanho });
            // The romaneio product key adds Produto, CorProduto and Tamanho to the romaneio's
            // pair, which is also its link to the romaneio.
            entity.HasOne(d => d.LojaSaidasRomaneio).WithMany(p => p.LojaSaidasRomaneioProdutos).HasForeignKey(d => new { d.RomaneioProduto, d.Filial });
        });

        modelBuilder.Entity<LojaTerminai>(entity =>
        {
            // A terminal number is unique only within its filial; the filial part also links the
            // terminal to its filial.
            entity.HasKey(e => new { e.CodigoFilial, e.Terminal });
            entity.HasOne(d => d.CodigoFilialNavigation).WithMany(p => p.LojaTerminais).HasForeignKey(d => d.CodigoFilial);
        });

        modelBuilder.Entity<LojaTiposEntradaSaidas>(entity =>
        {
            entity.HasKey(e => e.TipoEntradaSaida);
        });

        modelBuilder.Entity<LojaVendaDadosCartao>(entity =>
        {
            // The card data row has the same four-part key as LojaVendaParcela, which links to it
            // one-to-one below.
            entity.HasKey(e => new { e.CodigoFilial, e.Terminal, e.LancamentoCaixa, e.Parcela });
        });

        modelBuilder.Entity<LojaVendaParcela>(entity =>
        {
            // An instalment is keyed by the payment's three fields plus Parcela, and the first
            // three are its link to the payment.
            entity.HasKey(e => new { e.CodigoFilial, e.Terminal, e.LancamentoCaixa, e.Parcela });
            entity.HasOne(d => d.CodigoAdministradoraNavigation).WithMany(p => p.LojaVendaParcelas).HasForeignKey(d => d.CodigoAdministradora);
            entity.HasOne(d => d.IdPlanoFinanciamentoNavigation).WithMany(p => p.LojaVendaParcelas).HasForeignKey(d => d.IdPlanoFinanciamento);
            // The ECF document link reuses the instalment's CodigoFilial, so the document always
            // belongs to the same filial as the instalment.
            entity.HasOne(d => d.LjDocumentoEcf).WithMany(p => p.LojaVendaParcelas).HasForeignKey(d => new { d.CodigoFilial, d.IdDocumentoEcf });
            entity.HasOne(d => d.LojaVendaPgto).WithMany(p => p.LojaVendaParcelas).HasForeignKey(d => new { d.CodigoFilial, d.Terminal, d.LancamentoCaixa });
            entity.HasOne(d => d.MoedaNavigation).WithMany(p => p.LojaVendaParcelas).HasForeignKey(d => d.Moeda);
            entity.HasOne(d => d.TipoPgtoNavigation).WithMany(p => p.LojaVendaParcelas).HasForeignKey(d => d.TipoPgto);
            // The foreign key is the instalment's whole key, so the instalment is the dependent
            // and points at the card data row with the same four values.
            entity.HasOne(d => d.LojaVendaDadosCartao).WithOne(p => p.LojaVendaParcela).HasForeignKey<LojaVendaParcela>(d => new { d.CodigoFilial, d.Terminal, d.LancamentoCaixa, d.Parcela });
        });

        modelBuilder.Entity<LojaVendaParcelasMfe>(entity =>
        {
            entity.HasKey(e => new { e.CodigoFilial, e.Terminal, e.LancamentoCaixa, e.Parcela });
            // Same pattern one level down: the MFE row's whole key is its foreign key to the
            // instalment with the same four values.
            entity.HasOne(d => d.LojaVendaParcela).WithOne(p => p.LojaVendaParcelasMfe).HasForeignKey<LojaVendaParcelasMfe>(d => new { d.CodigoFilial, d.Terminal, d.LancamentoCaixa, d.Parcela });
        });

        modelBuilder.Entity<LojaVendaPgto>(entity =>
        {
            entity.HasKey(e => new { e.CodigoFilial, e.Terminal, e.LancamentoCaixa });
            // Two links to ECF documents, one for exchange and one for voucher. Each has its own
            // collection and shares CodigoFilial with the payment key.
            entity.HasOne(d => d.LjDocumentoEcf).WithMany(p => p.LojaVendaPgtoLjDocumentoEcfs).HasForeignKey(d => new { d.CodigoFilial, d.IdDocumentoEcfTroca });
            entity.HasOne(d => d.LjDocumentoEcfNavigation).WithMany(p => p.LojaVendaPgtoLjDocumentoEcfNavigations).HasForeignKey(d => new { d.CodigoFilial, d.IdDocumentoEcfVale });
            // The note link pairs CodigoFilial, NumeroFiscalVenda and SerieNf by position with the
            // note's key. CodigoFilial is a key part here, so only the number and series decide
            // whether a note is linked.
            entity.HasOne(d => d.LojaNotaFiscal).WithMany(p => p.LojaVendaPgtos).HasForeignKey(d => new { d.CodigoFilial, d.NumeroFiscalVenda, d.SerieNf });
            entity.HasOne(d => d.CaixaVendedorNavigation).WithMany(p => p.LojaVendaPgtos).HasForeignKey(d => d.CaixaVendedor);
            entity.HasOne(d => d.CodFormaPgtoNavigation).WithMany(p => p.LojaVendaPgtos).HasForeignKey(d => d.CodFormaPgto);
            // The first two key parts also link the payment to its terminal, so a payment can only
            // use a terminal of its own filial.
            entity.HasOne(d => d.LojaTerminai).WithMany(p => p.LojaVendaPgtos).HasForeignKey(d => new { d.CodigoFilial, d.Terminal });
        });

        modelBuilder.Entity<LojaVendaProduto>(entity =>
        {
            // A sale product is keyed by the sale's three fields plus Item; the navigation name
            // LojaVedum stands as it is.
            entity.HasKey(e => new { e.CodigoFilial, e.Ticket, e.DataVenda, e.Item });
            entity.HasOne(d => d.LojaVedum).WithMany(p => p.LojaVendaProdutos).HasForeignKey(d => new { d.CodigoFilial, d.Ticket, d.DataVenda });
        });

        modelBuilder.Entity<LojaVendaPromocao>(entity =>
        {
            entity.HasKey(e => new { e.CodigoFilial, e.Ticket, e.DataVenda, e.IdPromocao, e.Item });
        });

        modelBuilder.Entity<LojaVendaPromocaoCupom>(entity =>
        {
            // Coupon rows use DataHora as their third key part where the other sale tables use
            // DataVenda.
            entity.HasKey(e => new { e.CodigoFilial, e.Ticket, e.DataHora, e.IdPromocao, e.CodigoCupom });
        });

        modelBuilder.Entity<LojaVendaTroca>(entity =>
        {
            entity.HasKey(e => new { e.CodigoFilial, e.Ticket, e.DataVenda, e.Item });
            // Exchange rows extend the sale key with Item and link to the sale through its three
            // fields.
            entity.HasOne(d => d.LojaVendum).WithMany(p => p.LojaVendaTrocas).HasForeignKey(d => new { d.CodigoFilial, d.Ticket, d.DataVenda });
        });

        modelBuilder.Entity<LojaVendaTrocaOrigem>(entity =>
        {
            entity.HasKey(e => new { e.CodigoFilial, e.Ticket, e.DataVenda, e.Item, e.CodigoFilialOrigem });
            // Both links use the same four foreign key values, so one origin row points at the
            // sale product and the exchange row that share filial, ticket, date and item.
            entity.HasOne(d => d.LojaVendaProduto).WithMany(p => p.LojaVendaTrocaOrigems).HasForeignKey(d => new { d.CodigoFilial, d.Ticket, d.DataVenda, d.Item });
            entity.HasOne(d => d.LojaVendaTroca).WithMany(p => p.LojaVendaTrocaOrigems).HasForeignKey(d => new { d.CodigoFilial, d.Ticket, d.DataVenda, d.Item });
        });

        modelBuilder.Entity<LojaVendaVendedore>(entity =>
        {
            // The salesperson-per-sale key ends in IdVendedor, while the salesperson link uses the
            // separate Vendedor property.
            entity.HasKey(e => new { e.CodigoFilial, e.Ticket, e.DataVenda, e.IdVendedor });
            entity.HasOne(d => d.CodigoClienteNavigation).WithMany(p => p.LojaVendaVendedores).HasForeignKey(d => d.CodigoCliente);
            entity.HasOne(d => d.LojaVendum).WithMany(p => p.LojaVendaVendedores).HasForeignKey(d => new { d.CodigoFilial, d.Ticket, d.DataVenda });
            entity.HasOne(d => d.VendedorNavigation).WithMany(p => p.LojaVendaVendedores).HasForeignKey(d => d.Vendedor);
        });

        modelBuilder.Entity<LojaVendedore>(entity =>
        {
            // Salespeople are keyed by Vendedor alone, so the code is unique across all filiais;
            // CodigoFilial is only a link.
            entity.HasKey(e => e.Vendedor);
            entity.HasOne(d => d.CodigoFilialNavigation).WithMany(p => p.LojaVendedores).HasForeignKey(d => d.CodigoFilial);
        });

        modelBuilder.Entity<LojaVendum>(entity =>
        {
            // Ticket numbers are unique only per filial and sale date.
            entity.HasKey(e => new { e.CodigoFilial, e.Ticket, e.DataVenda });
            // The foreign key to the payment lies on the sale side and is one-to-one, so EF Core
            // puts a unique index on filial, terminal and cash entry: a payment may back at most
            // one sale.
            entity.HasOne(d => d.LojaVendaPgto).WithOne(p => p.LojaVendumNavigation).HasForeignKey<LojaVendum>(d => new { d.CodigoFilial, d.Terminal, d.LancamentoCaixa });
            entity.HasOne(d => d.IdMotivoDevolucaoNavigation).WithMany(p => p.LojaVenda).HasForeignKey(d => d.IdMotivoDevolucao);
        });

        modelBuilder.Entity<LojasNaturezaOperacao>(entity =>
        {
            entity.HasKey(e => e.NaturezaOperacaoCodigo);
        });

        modelBuilder.Entity<LojasVarejo>(entity =>
        {
            entity.HasKey(e => e.CodigoFilial);
            // Filial is the foreign key of a one-to-one link, so it is unique across retail
            // stores, while the store itself is keyed by CodigoFilial.
            entity.HasOne(d => d.FilialNav).WithOne(p => p.LojasVarejo).HasForeignKey<LojasVarejo>(d => d.Filial);
        });

        modelBuilder.Entity<Moeda>(entity =>
        {
            // Moeda1 is the key; price tables, chart accounts and instalments below link to
            // currencies through a property named Moeda.
            entity.HasKey(e => e.Moeda1);
        });

        modelBuilder.Entity<NatOpDePara>(entity =>
        {
            entity.HasKey(e => e.IdOperacaoFinalidade);
        });

        modelBuilder.Entity<NaturezasEntradas>(entity =>
        {
            entity.HasKey(e => e.Natureza);
        });

        modelBuilder.Entity<NaturezasSaidas>(entity =>
        {
            entity.HasKey(e => e.NaturezaSaida);
        });

        modelBuilder.Entity<Pais>(entity =>
        {
            entity.HasKey(e => e.CodPais);
        });

        modelBuilder.Entity<Parametros>(entity =>
        {
            entity.HasKey(e => e.Parametro);
        });

        modelBuilder.Entity<Produto>(entity =>
        {
            // Products are keyed by Produto1. ProdutoCore, ProdutosPreco and ProdutosBarra below
            // link to a product through a property named Produto.
            entity.HasKey(e => e.Produto1);
        });

        modelBuilder.Entity<ProdutoCore>(entity =>
        {
            // Each color belongs to one product, and the Produto part of the key is also the link
            // to that product.
            entity.HasKey(e => new { e.Produto, e.CorProduto });
            entity.HasOne(d => d.ProdutoNavigation).WithMany(p => p.ProdutoCores).HasForeignKey(d => d.Produto);
        });

        modelBuilder.Entity<ProdutoKit>(entity =>
        {
            // A kit line is unique per kit, product and color.
            entity.HasKey(e => new { e.Kit, e.Produto, e.CorProduto });
        });

        modelBuilder.Entity<ProdutosBarra>(entity =>
        {
            // Barcodes are the key, so a barcode maps to exactly one row.
            entity.HasKey(e => e.CodigoBarra);
            entity.HasOne(d => d.Produtos).WithMany(p => p.ProdutosBarra).HasForeignKey(d => d.Produto);
            // The barcode links to both a product and a product color, sharing Produto, so the
            // color it names belongs to the product it names.
            entity.HasOne(d => d.ProdutoCore).WithMany(p => p.ProdutosBarras).HasForeignKey(d => new { d.Produto, d.CorProduto });
        });

        modelBuilder.Entity<ProdutosIndicadorCfop>(entity =>
        {
            entity.HasKey(e => new { e.Produto, e.Filial });
        });

        modelBuilder.Entity<ProdutosPreco>(entity =>
        {
            // One price per price table and product; the product part is also the link to the
            // product.
            entity.HasKey(e => new { e.CodigoTabPreco, e.Produto });
            entity.HasOne(d => d.ProdutoNavigation).WithMany(p => p.ProdutosPrecos).HasForeignKey(d => d.Produto);
        });

        modelBuilder.Entity<ProdutosPrecoCor>(entity =>
        {
            entity.HasKey(e => new { e.CodigoTabPreco, e.Produto, e.CorProduto });
            // The color price shares Produto with both links, so its color row and its price row
            // always refer to the same product.
            entity.HasOne(d => d.ProdutoCore).WithMany(p => p.ProdutosPrecoCors).HasForeignKey(d => new { d.Produto, d.CorProduto });
            entity.HasOne(d => d.ProdutosPreco).WithMany(p => p.ProdutosPrecoCors).HasForeignKey(d => new { d.CodigoTabPreco, d.Produto });
        });

        modelBuilder.Entity<PropFiliais>(entity =>
        {
            // ItemPropriedade in the key allows several values of one property per filial.
            entity.HasKey(e => new { e.Propriedade, e.Filial, e.ItemPropriedade });
            entity.HasOne(d => d.Filiais).WithMany(p => p.PropFiliaisNav).HasForeignKey(d => d.Filial);
        });

        modelBuilder.Entity<RegioesVendum>(entity =>
        {
            entity.HasKey(e => e.Regiao);
            // Self-reference: a sales region may point at a macro region through MacroRegiao, and
            // the reverse side is InverseMacroRegiaoNavigation.
            entity.HasOne(d => d.MacroRegiaoNavigation).WithMany(p => p.InverseMacroRegiaoNavigation).HasForeignKey(d => d.MacroRegiao);
        });

        modelBuilder.Entity<RepositorioNfeXml>(entity =>
        {
            entity.HasKey(e => e.IdRepositorio);
        });

        modelBuilder.Entity<RepositorioNfeXmlFatores>(entity =>
        {
            // Factors are keyed by repository and factor id; the repository part is also the link
            // back to the repository.
            entity.HasKey(e => new { e.IdRepositorio, e.IdRepositorioNfeXmlFatores });
            entity.HasOne(d => d.IdRepositorioNavigation).WithMany(p => p.RepositorioNfeXmlFatores).HasForeignKey(d => d.IdRepositorio);
        });

        modelBuilder.Entity<RepreTipo>(entity =>
        {
            entity.HasKey(e => e.Tipo);
        });

        modelBuilder.Entity<Representante>(entity =>
        {
            // DescricaoRepresentante is both the key and the foreign key of a one-to-one link, so
            // the representative has the same key value as the row it extends.
            entity.HasKey(e => e.DescricaoRepresentante);
            entity.HasOne(d => d.Representante1Navigation).WithOne(p => p.RepresentanteRepresentante1Navigation).HasForeignKey<Representante>(d => d.DescricaoRepresentante);
            // Clifor is the foreign key of a one-to-one link, so it is unique among
            // representatives.
            entity.HasOne(d => d.CliforNavigation).WithOne(p => p.RepresentanteCliforNavigation).HasForeignKey<Representante>(d => d.Clifor);
            entity.HasOne(d => d.CtbContaContabilNavigation).WithMany(p => p.Representantes).HasForeignKey(d => d.CtbContaContabil);
            // Self-reference: the manager is another representative reached through Gerente, and
            // the reverse side is InverseGerenteNavigation.
            entity.HasOne(d => d.GerenteNavigation).WithMany(p => p.InverseGerenteNavigation).HasForeignKey(d => d.Gerente);
            entity.HasOne(d => d.RegiaoNavigation).WithMany(p => p.Representantes).HasForeignKey(d => d.Regiao);
            entity.HasOne(d => d.TipoNavigation).WithMany(p => p.Representantes).HasForeignKey(d => d.Tipo);
        });

        modelBuilder.Entity<SerieNf>(entity =>
        {
            entity.HasKey(e => e.Serie);
            // A series points at its kind through EspecieSerie, and many series can share a kind.
            entity.HasOne(d => d.EspecieSerieNav).WithMany(p => p.SerieNf).HasForeignKey(d => d.EspecieSerie);
        });

        modelBuilder.Entity<TabelasImposto>(entity =>
        {
            entity.HasKey(e => e.CodTabImposto);
        });

        modelBuilder.Entity<TabelasPreco>(entity =>
        {
            entity.HasKey(e => e.CodigoTabPreco);
            // Self-reference: a price table may be based on another through CodigoTabPrecoBase,
            // and the reverse side is InverseCodigoTabPrecoBaseNavigation.
            entity.HasOne(d => d.CodigoTabPrecoBaseNavigation).WithMany(p => p.InverseCodigoTabPrecoBaseNavigation).HasForeignKey(d => d.CodigoTabPrecoBase);
            entity.HasOne(d => d.MoedaNavigation).WithMany(p => p.TabelasPrecos).HasForeignKey(d => d.Moeda);
        });

        modelBuilder.Entity<TiposPgto>(entity =>
        {
            entity.HasKey(e => e.TipoPgto);
        });

        modelBuilder.Entity<Transportadora>(entity =>
        {
            // This block sets no key for carriers; it only links each carrier to its UF.
            // TransportadoraConfiguration is applied above, before this block.
            entity.HasOne(d => d.UfNavigation).WithMany(p => p.Transportadoras).HasForeignKey(d => d.Uf);
        });

        modelBuilder.Entity<TributIcm>(entity =>
        {
            entity.HasKey(e => e.TributIcms);
        });

        modelBuilder.Entity<UnidadesFederacao>(entity =>
        {
            // UF rows are keyed by Uf and are the target of the client, supplier, address, tax
            // exception and carrier UF links above.
            entity.HasKey(e => e.Uf);
        });

        modelBuilder.Entity<VendasConsumivel>(entity =>
        {
            // A consumable appears once per order, and the Pedido part of the key is also the link
            // to the order.
            entity.HasKey(e => new { e.Pedido, e.Consumivel });
            entity.HasOne(d => d.PedidoNavigation).WithMany(p => p.VendasConsumivels).HasForeignKey(d => d.Pedido);
        });

        modelBuilder.Entity<WCtbCentroCustoFilial>(entity =>
        {
            // Cost centers are keyed by CentroCusto alone.
            entity.HasKey(e => e.CentroCusto);
        });
    }
}
