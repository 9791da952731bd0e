/*
 * Declares the get-only repository properties, one per ERP entity type, that DataModuleErp
 * implements on top of the IDataModule contract. Code holding only this interface can reach each
 * repository but cannot replace one. Any member added here must also be implemented in
 * DataModuleErp, where each getter creates its repository on first read.
 */
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Base;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Interfaces;

public interface IDataModuleErp : IDataModule
{
    IRepository<Entity.Filial> FilialRepository { get; }
    IRepository<LojaEntrada> LojaEntradasRepository { get; }
    IRepository<LojaEntradasProduto> LojaEntradasProdutoRepository { get; }
    IRepository<Entity.Produto> ProdutoRepository { get; }
    IRepository<ProdutosBarra> ProdutosBarraRepository { get; }
    IRepository<Entradas> EntradasRepository { get; }
    IRepository<CtbFilialRateioItem> CtbFilialRateioItemRepository { get; }
    IRepository<WCtbCentroCustoFilial> WCtbCentroCustoFilialRepository { get; }
    IRepository<NatOpDePara> NatOpDeParaRepository { get; }
    IRepository<LojasNaturezaOperacao> LojasNaturezaOperacaoRepository { get; }
    IRepository<CtbEspecieSerie> CtbEspecieSerieRepository { get; }
    IRepository<CadastroCliFor> CadastroCliForRepository { get; }
    IRepository<Fornecedor> FornecedorRepository { get; }
    IRepository<Parametros> ParametrosRepository { get; }
    IRepository<FornecedorSubTipo> FornecedorSubTipoRepository { get; }
    IRepository<ClientesVarejo> ClientesVarejoRepository { get; }
    IRepository<EntradasItem> EntradasItemRepository { get; }
    IRepository<CadastroItemFiscal> CadastroItemFiscalRepository { get; }
    IRepository<CtbLxImpostoTipo> CtbLxImpostoTipoRepository { get; }
    IRepository<EntradasImposto> EntradasImpostoRepository { get; }
    IRepository<CtbExcecaoImpostoItem> CtbExcecaoImpostoItemRepository { get; }
    IRepository<InvoiceTaxException> InvoiceTaxExceptionRepository { get; }
    /// <summary>
    /// TransportadoraRepository and SeriesNfRepository are matched by name in DataModuleErp, so
    /// renaming either member here means renaming the implementing property too.
    /// </summary>
    IRepository<Transportadora> TransportadoraRepository { get; }
    IRepository<LojaSaida> LojaSaidaRepository { get; }
    IRepository<LojaSaidasProduto> LojaSaidasProdutoRepository { get; }
    IRepository<LojaNotaFiscal> LojaNotaFiscalRepository { get; }
    IRepository<CtbLxTipoOperacao> CtbLxTipoOperacaoRepository { get; }
    IRepository<SerieNf> SeriesNfRepository { get; }
    IRepository<LojaNotaFiscalItem> LojaNotaFiscalItemRepository { get; }
    /// <summary>
    /// In the implementation, each getter returns the same instance on repeated reads, so a caller
    /// may keep a repository rather than reading the property each time.
    /// </summary>
    IRepository<LojaNotaFiscalImposto> LojaNotaFiscalImpostoRepository { get; }
}
