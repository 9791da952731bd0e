/*
 * Holds one product row as a flat set of auto-implemented properties with no logic, validation or
 * computed values, so any rule about which fields must be filled or how they relate lives in the
 * code that reads and writes instances. Three of the four collections are created empty on
 * construction, so callers can add colour, price and barcode children without a null check, while
 * LojaEntradasProdutos starts as null. The nullable-reference context is switched off, so string
 * and byte[] properties carry no null annotations and leaving them null raises no compiler
 * warning.
 */
#nullable disable
using System.Text.Json.Serialization;
namespace Beltaro.TeltaRen.Entity;

public class Produto
{
    /// <summary>
    /// C# forbids a member with the same name as its enclosing type, so this property cannot be
    /// called Produto like the string property of that name in ProdutoCore, ProdutosBarra,
    /// ProdutosPreco and the other classes here.
    /// </summary>
    public string Produto1 { get; set; }
    public string CodigoPreco { get; set; }
    public string Material { get; set; }
    public string PeriodoPcp { get; set; }
    public string TabelaOperacoes { get; set; }
    /// <summary>
    /// Nullable value types such as this decimal? keep null distinct from zero, so a missing value
    /// reads as null rather than 0; the non-nullable int, short, byte and decimal members below
    /// start at 0 on a new instance instead.
    /// </summary>
    public decimal? FatorOperacoes { get; set; }
    public string ClassifFiscal { get; set; }
    public string TipoProduto { get; set; }
    public string TabelaMedidas { get; set; }
    public string DescProduto { get; set; }
    public string GrupoProduto { get; set; }
    public string SubgrupoProduto { get; set; }
    public string Colecao { get; set; }
    public string Grade { get; set; }
    public string DescProdNf { get; set; }
    public string Linha { get; set; }
    public string Griffe { get; set; }
    public string Cartela { get; set; }
    public string Unidade { get; set; }
    public decimal? Peso { get; set; }
    /// <summary>
    /// Every non-nullable bool flag in this class, such as Revenda, starts as false on a new
    /// instance until it is set.
    /// </summary>
    public bool Revenda { get; set; }
    public string ReferFabricante { get; set; }
    public string Modelagem { get; set; }
    public bool SortimentoCor { get; set; }
    public string Fabricante { get; set; }
    public bool SortimentoTamanho { get; set; }
    public bool VariaPrecoCor { get; set; }
    public bool VariaPrecoTam { get; set; }
    public string PonteiroPrecoTam { get; set; }
    public bool VariaCustoCor { get; set; }
    public bool PertenceAConjunto { get; set; }
    public string TributIcms { get; set; }
    public string TributOrigem { get; set; }
    public bool VariaCustoTam { get; set; }
    /// <summary>
    /// CustoReposicao, PrecoReposicao and PrecoAVistaReposicao each come as four numbered slots, 1
    /// to 4; nothing in this class relates them to one another or to Preco1 to Preco4 in
    /// ProdutosPreco, so any pairing is kept by the code using them.
    /// </summary>
    public decimal? CustoReposicao1 { get; set; }
    public decimal? CustoReposicao2 { get; set; }
    public decimal? CustoReposicao3 { get; set; }
    public decimal? CustoReposicao4 { get; set; }
    public DateTime? DataReposicao { get; set; }
    public string Estilista { get; set; }
    public string Modelista { get; set; }
    public int? TamanhoBase { get; set; }
    public int? GiroEntrega { get; set; }
    public bool Inativo { get; set; }
    public bool EnviaLojaVarejo { get; set; }
    public bool EnviaLojaAtacado { get; set; }
    public bool EnviaRepresentante { get; set; }
    public bool EnviaVarejoInternet { get; set; }
    public bool EnviaAtacadoInternet { get; set; }
    public string Modelo { get; set; }
    public string RedeLojas { get; set; }
    public DateTime? DataParaTransferencia { get; set; }
    public decimal? FabricanteIcmsAbater { get; set; }
    public int? FabricantePrazoPgto { get; set; }
    public decimal? TaxaJurosDeflacionar { get; set; }
    public decimal? TaxasImpostosAplicar { get; set; }
    public decimal? PrecoReposicao1 { get; set; }
    public decimal? PrecoReposicao2 { get; set; }
    public decimal? PrecoReposicao3 { get; set; }
    public decimal? PrecoReposicao4 { get; set; }
    public decimal? PrecoAVistaReposicao1 { get; set; }
    public decimal? PrecoAVistaReposicao2 { get; set; }
    public decimal? PrecoAVistaReposicao3 { get; set; }
    public decimal? PrecoAVistaReposicao4 { get; set; }
    public decimal? FabricanteFrete { get; set; }
    public short? DropDeTamanhos { get; set; }
    public DateTime? DataCadastramento { get; set; }
    public string StatusProduto { get; set; }
    public int? TipoStatusProduto { get; set; }
    public string Obs { get; set; }
    public string Composicao { get; set; }
    public string RestricaoLavagem { get; set; }
    public int Empresa { get; set; }
    public string Orcamento { get; set; }
    public string ClienteDoProduto { get; set; }
    public string ContaContabil { get; set; }
    public decimal? Espessura { get; set; }
    public decimal? Altura { get; set; }
    public decimal? Largura { get; set; }
    public decimal? Comprimento { get; set; }
    public short? EmpilhamentoMaximo { get; set; }
    public short? SexoTipo { get; set; }
    public short? ParteTipo { get; set; }
    public string VersaoFicha { get; set; }
    public string CodFluxoProduto { get; set; }
    public DateTime? DataInicioDesenvolvimento { get; set; }
    public byte? IndicadorCfop { get; set; }
    public byte? MontagemKit { get; set; }
    public int? MrpAgruparNecessidadeDias { get; set; }
    public int? MrpAgruparNecessidadeTipo { get; set; }
    public int? MrpDiasSeguranca { get; set; }
    public int? MrpEmissaoLiberacaoDias { get; set; }
    public int? MrpEntregaGiroDias { get; set; }
    public int? MrpParticipante { get; set; }
    public int? MrpMaiorGiroMpDias { get; set; }
    public int? MrpFp { get; set; }
    public int? MrpRr { get; set; }
    public bool OpPorCor { get; set; }
    public int? OpQtdeMaxima { get; set; }
    public int? OpQtdeMinima { get; set; }
    public byte? Qualidade { get; set; }
    public int? SemiAcabado { get; set; }
    public string ContaContabilCompra { get; set; }
    public string ContaContabilVenda { get; set; }
    public string ContaContabilDevCompra { get; set; }
    public string ContaContabilDevVenda { get; set; }
    public int? IdExcecaoGrupo { get; set; }
    public int? IdExcecaoImposto { get; set; }
    public string DiasCompra { get; set; }
    public byte? FatorP { get; set; }
    public byte? FatorQ { get; set; }
    public byte? FatorF { get; set; }
    public byte? Continuidade { get; set; }
    public string CodCategoria { get; set; }
    public string CodSubcategoria { get; set; }
    public int? CodProdutoSolucao { get; set; }
    public int? CodProdutoSegmento { get; set; }
    public int? IdPreco { get; set; }
    public string TipoItemSped { get; set; }
    /// <summary>
    /// PercComissao, AceitaEncomenda and the two DiasGarantia counts are non-nullable, so they hold
    /// 0 on a new instance and cannot express an unknown value.
    /// </summary>
    public decimal PercComissao { get; set; }
    public byte AceitaEncomenda { get; set; }
    public short DiasGarantiaLoja { get; set; }
    public short DiasGarantiaFabricante { get; set; }
    public bool PossuiMontagem { get; set; }
    public bool PossuiGtin { get; set; }
    public bool PermiteEntregaFutura { get; set; }
    public string NaturezaReceita { get; set; }
    public string CodAliquotaPisCofinsDif { get; set; }
    public DateTime? DataLimitePedido { get; set; }
    public int LxStatusRegistro { get; set; }
    public bool Arredonda { get; set; }
    public int? IdArtigo { get; set; }

    /// <summary>
    /// No size or content rule applies here; the property holds whatever array reference is
    /// assigned.
    /// </summary>
    public byte[] LxHash { get; set; }

    public DateTime? SpedDataFim { get; set; }

    public DateTime? SpedDataIni { get; set; }
    public byte TipoPp { get; set; }

    public int? IdCestNcm { get; set; }

    public short DiasAcertoConsignacao { get; set; }

    /// <summary>
    /// The FatorA, FatorB, FatorBuffer and FatorLt values are double? while most other numeric
    /// fields are decimal?, so they carry binary floating-point rounding; for example 0.1 + 0.2
    /// does not equal 0.3 exactly.
    /// </summary>
    public double? FatorA { get; set; }

    public double? FatorB { get; set; }

    public double? FatorBuffer { get; set; }

    public double? FatorLt { get; set; }

    public string TipoCanal { get; set; }

    public string TituloB2c { get; set; }

    public string DescricaoB2c { get; set; }

    public bool PreVenda { get; set; }

    public string Tags { get; set; }

    public string VideoEmbed { get; set; }

    public string CaracteristicasTecnicasB2c { get; set; }

    public bool FreteGratis { get; set; }

    public int? EstoqueMinimo { get; set; }

    public DateTime? DataPublicacaoB2c { get; set; }
    public int? GrupoProdutoB2c { get; set; }
    public int? SubgrupoProdutoB2c { get; set; }
    public int? TipoProdutoB2c { get; set; }
    public int? GriffeB2c { get; set; }
    public int? LinhaB2c { get; set; }
    public int? FabricanteB2c { get; set; }
    public int? CategoriaB2c { get; set; }
    public int? SubcategoriaB2c { get; set; }
    public bool ReposicaoB2c { get; set; }
    public string ImgEstilo { get; set; }
    public string DescricaoB2c2 { get; set; }
    public string DescricaoB2c3 { get; set; }
    public int Id { get; set; }
    public bool SujeitoSubstituicaoTributaria { get; set; }
    /// <summary>
    /// ProdutoCore overrides neither Equals nor GetHashCode, so this HashSet treats two distinct
    /// instances with identical values as different items and ignores only a second Add of the same
    /// instance.
    /// </summary>
    public virtual ICollection<ProdutoCore> ProdutoCores { get; set; } = new HashSet<ProdutoCore>();
    public virtual ICollection<ProdutosPreco> ProdutosPrecos { get; set; } = new HashSet<ProdutosPreco>();
    public virtual ICollection<ProdutosBarra> ProdutosBarra { get; set; } = new HashSet<ProdutosBarra>();
    /// <summary>
    /// Unlike the three collections above, this one has no initializer, so it is null on a new
    /// Produto and must be assigned before items are added.
    /// </summary>
    public virtual ICollection<LojaEntradasProduto> LojaEntradasProdutos { get; set; }
}
