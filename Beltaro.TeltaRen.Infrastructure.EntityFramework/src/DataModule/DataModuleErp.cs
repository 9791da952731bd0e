/*
 * Exposes one repository per ERP entity type over a single TeltaRenContext, so callers reach each
 * of these tables through one object that implements IDataModuleErp. The context is handed to the
 * DataModule base. Each property builds its Repository from the base's CurrentContext only on
 * first read, then keeps it in a private field. Repositories that are never read are never
 * created, and each one is built from CurrentContext as it stood when its property was first read.
 */
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Base;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.Interfaces;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.DataModule;

/// <summary>
/// The primary-constructor parameter goes straight to the base class. This class keeps no reference
/// of its own and reaches the context only through CurrentContext.
/// </summary>
public class DataModuleErp(TeltaRenContext dbContext) : DataModule<TeltaRenContext>(dbContext), IDataModuleErp
{
    /// <summary>
    /// These are cache fields, one per property below; null means that property has not yet been
    /// read on this instance. Each field is assigned by its property only while it is still null,
    /// and is reused from then on.
    /// </summary>
    private IRepository<Entity.Filial>? filialRepository;
    private IRepository<LojaEntrada>? lojaEntradasRepository;
    private IRepository<LojaEntradasProduto>? lojaEntradasProdutoRepository;
    private IRepository<Entity.Produto>? produtoRepository;
    private IRepository<ProdutosBarra>? produtosBarraRepository;
    private IRepository<Entradas>? entradasRepository;
    private IRepository<CtbFilialRateioItem>? ctbFilialRateioItemRepository;
    private IRepository<WCtbCentroCustoFilial>? wCtbCentroCustoFilialRepository;
    private IRepository<NatOpDePara>? natOpDeParaRepository;
    private IRepository<LojasNaturezaOperacao>? lojasNaturezaOperacaoRepository;
    private IRepository<CtbEspecieSerie>? ctbEspecieSerieRepository;
    private IRepository<CadastroCliFor>? cadastroCliForRepository;
    private IRepository<Fornecedor>? fornecedorRepository;
    private IRepository<Parametros>? parametrosRepository;
    private IRepository<FornecedorSubTipo>? fornecedorSubTipoRepository;
    private IRepository<ClientesVarejo>? clientesVarejoRepository;
    private IRepository<EntradasItem>? entradasItemRepository;
    private IRepository<CadastroItemFiscal>? cadastroItemFiscalRepository;
    private IRepository<CtbLxImpostoTipo>? ctbLxImpostoTipoRepository;
    private IRepository<EntradasImposto>? entradasImpostoRepository;
    private IRepository<CtbExcecaoImpostoItem>? ctbExcecaoImpostoItemRepository;
    private IRepository<InvoiceTaxException>? invoiceTaxExceptionRepository;
    private IRepository<Transportadora>? transportadora;
    private IRepository<LojaSaida>? lojaSaidaRepository;
    private IRepository<LojaSaidasProduto>? lojaSaidasProdutoRepository;
    private IRepository<LojaNotaFiscal>? lojaNotaFiscalRepository;
    private IRepository<CtbLxTipoOperacao>? ctbLxTipoOperacaoRepository;
    private IRepository<SerieNf>? seriesNfRepository;
    private IRepository<LojaNotaFiscalItem>? lojaNotaFiscalItemRepository;
    private IRepository<LojaNotaFiscalImposto>? lojaNotaFiscalImpostoRepository;

    #region IDataModuleErp
    /// <summary>
    /// The ??= returns the cached repository when the field is set; otherwise it creates one bound
    /// to CurrentContext, stores it and returns it. Example: reading FilialRepository twice yields
    /// the same instance both times, and a later read after CurrentContext has changed still yields
    /// that first instance.
    /// </summary>
    public IRepository<Entity.Filial> FilialRepository => filialRepository ??= new Repository.Repository<Entity.Filial>(CurrentContext);
    public IRepository<LojaEntrada> LojaEntradasRepository => lojaEntradasRepository ??= new Repository.Repository<LojaEntrada>(CurrentContext);
    public IRepository<LojaEntradasProduto> LojaEntradasProdutoRepository => lojaEntradasProdutoRepository ??= new Repository.Repository<LojaEntradasProduto>(CurrentContext);
    public IRepository<Entity.Produto> ProdutoRepository => produtoRepository ??= new Repository.Repository<Entity.Produto>(CurrentContext);
    public IRepository<ProdutosBarra> ProdutosBarraRepository => produtosBarraRepository ??= new Repository.Repository<ProdutosBarra>(CurrentContext);
    public IRepository<Entradas> EntradasRepository => entradasRepository ??= new Repository.Repository<Entradas>(CurrentContext);
    public IRepository<CtbFilialRateioItem> CtbFilialRateioItemRepository => ctbFilialRateioItemRepository ??= new Repository.Repository<CtbFilialRateioItem>(CurrentContext);
    public IRepository<WCtbCentroCustoFilial> WCtbCentroCustoFilialRepository => wCtbCentroCustoFilialRepository ??= new Repository.Repository<WCtbCentroCustoFilial>(CurrentContext);
    public IRepository<NatOpDePara> NatOpDeParaRepository => natOpDeParaRepository ??= new Repository.Repository<NatOpDePara>(CurrentContext);
    public IRepository<LojasNaturezaOperacao> LojasNaturezaOperacaoRepository => lojasNaturezaOperacaoRepository ??= new Repository.Repository<LojasNaturezaOperacao>(CurrentContext);
    public IRepository<CtbEspecieSerie> CtbEspecieSerieRepository => ctbEspecieSerieRepository ??= new Repository.Repository<CtbEspecieSerie>(CurrentContext);
    public IRepository<CadastroCliFor> CadastroCliForRepository => cadastroCliForRepository ??= new Repository.Repository<CadastroCliFor>(CurrentContext);
    public IRepository<Fornecedor> FornecedorRepository => fornecedorRepository ??= new Repository.Repository<Fornecedor>(CurrentContext);
    public IRepository<Parametros> ParametrosRepository => parametrosRepository ??= new Repository.Repository<Parametros>(CurrentContext);
    /// <summary>
    /// Every property follows the same pattern and differs only in entity type and backing field.
    /// Adding an entity therefore needs a field, a property here and a matching member in
    /// IDataModuleErp.
    /// </summary>
    public IRepository<FornecedorSubTipo> FornecedorSubTipoRepository => fornecedorSubTipoRepository ??= new Repository.Repository<FornecedorSubTipo>(CurrentContext);
    public IRepository<ClientesVarejo> ClientesVarejoRepository => clientesVarejoRepository ??= new Repository.Repository<ClientesVarejo>(CurrentContext);
    public IRepository<EntradasItem> EntradasItemRepository => entradasItemRepository ??= new Repository.Repository<EntradasItem>(CurrentContext);
    public IRepository<CadastroItemFiscal> CadastroItemFiscalRepository => cadastroItemFiscalRepository ??= new Repository.Repository<CadastroItemFiscal>(CurrentContext);
    public IRepository<CtbLxImpostoTipo> CtbLxImpostoTipoRepository => ctbLxImpostoTipoRepository ??= new Repository.Repository<CtbLxImpostoTipo>(CurrentContext);
    public IRepository<EntradasImposto> EntradasImpostoRepository => entradasImpostoRepository ??= new Repository.Repository<EntradasImposto>(CurrentContext);
    public IRepository<CtbExcecaoImpostoItem> CtbExcecaoImpostoItemRepository => ctbExcecaoImpostoItemRepository ??= new Repository.Repository<CtbExcecaoImpostoItem>(CurrentContext);
    public IRepository<InvoiceTaxException> InvoiceTaxExceptionRepository => invoiceTaxExceptionRepository ??= new Repository.Repository<InvoiceTaxException>(CurrentContext);
    /// <summary>
    /// This property is backed by the field transportadora, which lacks the Repository suffix the
    /// other fields use; renaming it touches only this line and its declaration.
    /// </summary>
    public IRepository<Transportadora> TransportadoraRepository => transportadora ??= new Repository.Repository<Transportadora>(CurrentContext);
    public IRepository<LojaSaida> LojaSaidaRepository => lojaSaidaRepository ??= new Repository.Repository<LojaSaida>(CurrentContext);
    public IRepository<LojaSaidasProduto> LojaSaidasProdutoRepository => lojaSaidasProdutoRepository ??= new Repository.Repository<LojaSaidasProduto>(CurrentContext);
    public IRepository<LojaNotaFiscal> LojaNotaFiscalRepository => lojaNotaFiscalRepository ??= new Repository.Repository<LojaNotaFiscal>(CurrentContext);
    public IRepository<CtbLxTipoOperacao> CtbLxTipoOperacaoRepository => ctbLxTipoOperacaoRepository ??= new Repository.Repository<CtbLxTipoOperacao>(CurrentContext);
    /// <summary>
    /// The property is named SeriesNfRepository while the entity is SerieNf and the field
    /// seriesNfRepository; callers use the property name declared in IDataModuleErp.
    /// </summary>
    public IRepository<SerieNf> SeriesNfRepository => seriesNfRepository ??= new Repository.Repository<SerieNf>(CurrentContext);
    public IRepository<LojaNotaFiscalItem> LojaNotaFiscalItemRepository => lojaNotaFiscalItemRepository ??= new Repository.Repository<LojaNotaFiscalItem>(CurrentContext);
    /// <summary>
    /// No member of this class disposes the repositories or the context; their lifetime is left to
    /// whatever owns this instance and to the base class.
    /// </summary>
    public IRepository<LojaNotaFiscalImposto> LojaNotaFiscalImpostoRepository => lojaNotaFiscalImpostoRepository ??= new Repository.Repository<LojaNotaFiscalImposto>(CurrentContext);
    #endregion
}
